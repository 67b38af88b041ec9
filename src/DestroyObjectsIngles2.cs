using UnityEngine;

/// <summary>
/// The inside of the bus ("GEEnterBus"): a passenger that walks into it has boarded; the level on
/// GELevel counts it (exitBus) and the passenger is gone.
/// </summary>
public class DestroyObjectsIngles2 : MonoBehaviour {

	public GameObject GELevel;

	private void OnTriggerEnter2D(Collider2D other) {
		if(other.GetComponent<AnswerControllerIngles2>() == null) return;
		if(GELevel.GetComponent<LevelAnswersControllerIngles2Lv1>() != null){
			GELevel.GetComponent<LevelAnswersControllerIngles2Lv1>().exitBus();
		}else if(GELevel.GetComponent<LevelAnswersControllerIngles2Lv2>() != null){
			GELevel.GetComponent<LevelAnswersControllerIngles2Lv2>().exitBus();
		}
		Destroy(other.gameObject);
	}
}
