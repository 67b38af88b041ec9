/*
 * Draws a countdown bar with immediate-mode GUI whose width follows the LevelController's
 * remaining time, drawn between a background and a frame texture. Positions and sizes are
 * fractions of the screen size read when the component is created.
 */
using UnityEngine;

public class ProgressBarTimerGameControllerMatematicas6 : MonoBehaviour {

    public Texture2D progressBarEmpty;
    public Texture2D progressBarFull;
	public Texture2D progressBarBackGround;
    public GameObject Level;
	public GUIStyle gUIStyleScore;

    private Vector2 pos = new Vector2(Screen.width * 0.05f, Screen.height - Screen.height*0.08f);
    private Vector2 size = new Vector2(Screen.width * 0.25f, Screen.height * 0.07f);

	private Vector2 posBarFull = new Vector2(Screen.width * 0.04f, Screen.height - Screen.height*0.12f);
	private Vector2 sizeBarFull = new Vector2(Screen.width * 0.27f, Screen.height * 0.14f);

    private float progress = 0f;

	private float startTime;

	public bool showProgress = true;

    void Start()
    {
        startTime = Level.GetComponent<LevelController>().timeGame;

		gUIStyleScore.fontSize = (int)(Screen.height * 0.07f);
		
    }

	void OnGUI(){

        if (Level != null && showProgress)
        {
            // The bar width in pixels is the share of time left times size.x: on a 1000 px wide
            // screen size.x is 250, so with timeGame 60 and timeLeft 15 the width is 62.5.
            progress = Level.GetComponent<LevelController>().timeLeft * size.x / startTime;

            if (progressBarBackGround != null)
            {
                // The background is 20 px wider than the frame on each side; textures drawn later
                // appear on top.
                GUI.DrawTexture(new Rect(posBarFull.x - 20, posBarFull.y, sizeBarFull.x+40, sizeBarFull.y), progressBarBackGround, ScaleMode.StretchToFill);
            }
            if (progressBarEmpty != null)
            {
                GUI.DrawTexture(new Rect(pos.x, pos.y, progress, size.y), progressBarEmpty);
            }

            if (progressBarFull != null)
            {
                GUI.DrawTexture(new Rect(posBarFull.x, posBarFull.y, sizeBarFull.x, sizeBarFull.y), progressBarFull);
            }
        }
    }

	
	public void SelfDestroy()
	{
        Destroy(this.gameObject);
	}
}
