using UnityEngine;

/// <summary>
/// The "buttonsound" of the bonus round: a tap replays the question's sound through the bonus level.
/// </summary>
public class SoundControllerBonusIngles2 : MonoBehaviour {

	public GameObject GELevel;

	void OnMouseDown(){
		GELevel.GetComponent<BonusIngles2>().OnClickButtonSound(this.gameObject);
	}
}
