using UnityEngine;

/// <summary>
/// The time bar of the bonus round: draws the round's timeLeft against its timeGame, as
/// ProgressBarTimerGameController does for a level, at the top centre of the screen.
/// </summary>
public class ProgressBarTimerBonusGameControllerIngles2 : MonoBehaviour {

	private Vector2 pos = new Vector2(Screen.width * .5f - Screen.width * .098f, Screen.height * .16f);
	private Vector2 size = new Vector2(Screen.width * .27f, Screen.height * .07f);

	private Vector2 posBarFull = new Vector2(Screen.width * .5f - Screen.width * .11f, Screen.height * .12f);
	private Vector2 sizeBarFull = new Vector2(Screen.width * .30f, Screen.height * .14f);

	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	public Texture2D progressBarBackGround;

	public GameObject Level;

	private float progress;

	public bool showProgress = true;

	void OnGUI(){
		if (Level != null && showProgress) {
			BonusIngles2 bonus = Level.GetComponent<BonusIngles2>();
			progress = bonus.timeLeft * size.x / bonus.timeGame;
			if (progress < 0) {
				progress = 0;
			}

			if (progressBarBackGround != null)
				GUI.DrawTexture(new Rect(posBarFull.x - 20, posBarFull.y, sizeBarFull.x + 40, sizeBarFull.y), progressBarBackGround);

			if (progressBarEmpty != null)
				GUI.DrawTexture(new Rect(pos.x, pos.y, progress, size.y), progressBarEmpty);

			if (progressBarFull != null)
				GUI.DrawTexture(new Rect(posBarFull.x, posBarFull.y, sizeBarFull.x, sizeBarFull.y), progressBarFull);
		}
	}
}
