/*
 * Cycles a falling answer object: touching GEShipHead reports answerindex to the level controller
 * once, then after 0.25 seconds restores its start scale and returns it to GetPosition(); touching
 * GEBottomEarth or a DestroyDrop call returns it there at once.
 */
using UnityEngine;
using System.Collections;

public class AnswerControllerMatematicas5 : MonoBehaviour {
	
	public int answerindex = 0;
	
	public GameObject GELevel;
	public bool downEarth;
	/// <summary>
	/// Set on the first ship hit and cleared on respawn, so one catch is reported only once during
	/// the wait.
	/// </summary>
	private bool intoship;
	
	private Vector3 scale;
	
	public int bonusType;
	public bool isStar;
	
	public bool autoDestroy = true;
	
	public GameObject GEEffectExplotion;

	void Start ()
	{
		// Saved so WaitForReStart can undo any scale change made while caught.
		scale = transform.localScale;
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if(other.gameObject.name.Equals("GEShipHead")){
			if(!intoship){
				intoship = true;
				GetComponent<Rigidbody2D>().isKinematic = true;
				GELevel.GetComponent<LevelControllerMatematicas5>().OnClickButton(gameObject,answerindex);
				GetComponent<Reubicador>().SortingOrder = 0;

				StartCoroutine(WaitForReStart(0.25f));	
			}

		}

			if(other.gameObject.name.Equals("GEBottomEarth")){
				GetComponent<Rigidbody2D>().isKinematic = true;
				downEarth = false;
				intoship = false;
				gameObject.transform.position = GELevel.GetComponent<LevelControllerMatematicas5>().GetPosition();

		}
	}
	
	public void DestroyDrop(){

		// Stars and objects with autoDestroy off ignore this call; the explosion copy is destroyed
		// after 2 seconds.
		if(autoDestroy && !isStar){
			GetComponent<Rigidbody2D>().isKinematic = true;
			Destroy((GameObject)Instantiate(GEEffectExplotion,transform.position,Quaternion.identity),2);
			downEarth = false;
			intoship = false;
			gameObject.transform.position = GELevel.GetComponent<LevelControllerMatematicas5>().GetPosition();
			GELevel.GetComponent<LevelControllerMatematicas5>().AudioManager.PlayFX("GolpeNave");
			
		}
	}

	IEnumerator WaitForReStart(float sec){
		yield return new WaitForSeconds(sec);
		downEarth = false;
		intoship = false;
		transform.localScale = scale;
		gameObject.transform.position = GELevel.GetComponent<LevelControllerMatematicas5>().GetPosition();
	}
	
}
