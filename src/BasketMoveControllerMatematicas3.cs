/*
 * Slides a basket back and forth along x between the positions of two named blocks, and pauses
 * while waitChangeCamera is set. It tilts or rocks the basket according to the level number read
 * from the Level object. RefreshPosition takes both targets again, restarts the timing and clears
 * the pause.
 */
using UnityEngine;

public class BasketMoveControllerMatematicas3 : MonoBehaviour {
	
	private Vector3 targetstart, targetfinal;

	private bool xstart;
	private float startTime;
	private float fracComplete;
	
	private bool Moverse = true;

	public float journeyTime = 120f;

	public bool waitChangeCamera;

	private GameObject GETargetStart, GETargetFinish;
	
	public TrailRenderer Estela;
	
	public GameObject SpriteFront;

	// Use this for initialization
	void Start () {

		GETargetStart = GameObject.Find( "GELeftBlock" );
		GETargetFinish = GameObject.Find( "GERightBlock" );

		RefreshPosition();

		Estela.sortingOrder = -4;

		LevelAnswersControllerMatematicas3Lv1 level = GameObject.Find("Level").GetComponent<LevelAnswersControllerMatematicas3Lv1> ();

		// Levels above 2 start tilted 50 degrees, and levels 3 and 4 also rock toward 310 degrees,
		// level 4 twice as fast. Level 1 never slides.
		if (level.level > 2) {
			transform.eulerAngles = new Vector3(0,0,50);

			if(level.level == 3) {
				LeanTween.rotate(gameObject,new Vector3(0, 0, 310), 10f).setLoopPingPong();
			}
		if(level.level == 4) {
			LeanTween.rotate(gameObject,new Vector3(0, 0, 310), 5f).setLoopPingPong();
		}
		}

		if (level.level == 1){
			Moverse = false;
		}
		


	}

	public void RefreshPosition () {

		targetstart = new Vector3(GETargetStart.transform.position.x, transform.position.y, transform.position.z);
		targetfinal = new Vector3(GETargetFinish.transform.position.x, transform.position.y, transform.position.z);
		startTime = Time.time;

      
		waitChangeCamera = false;
	
	}

	// Update is called once per frame
	void Update(){

		if (Moverse && !waitChangeCamera) {

			if(xstart){


				// Each frame the basket moves a share of the remaining distance, and that share
				// grows with elapsed time over journeyTime. Within 0.7 of a target the timer
				// restarts and the direction flips, so the first trip, with xstart false, heads
				// for the finish block.
				if(transform.position.x > targetstart.x + 0.7f ){

				fracComplete = (Time.time - startTime)/journeyTime;
					
				transform.position = new Vector3(Vector3.Slerp (transform.position, targetstart, fracComplete).x,transform.position.y,transform.position.z);

				}else {

					startTime = Time.time;
					xstart = false;
				

				}	
			

			} else {

				if(transform.position.x < targetfinal.x - 0.7f){

				fracComplete = (Time.time - startTime)/journeyTime;
					
				transform.position = new Vector3(Vector3.Slerp (transform.position, targetfinal, fracComplete).x,transform.position.y,transform.position.z);

				}else {

					startTime = Time.time;
					xstart = true;
				

				}
			}

		}

		// Whenever the front sprite's local y differs from -1.64, its local offset is set back.
		if (SpriteFront.transform.localPosition.y != -1.64f) {
			SpriteFront.transform.localPosition = new Vector3(0f,-1.64f,0f);
		}

	}
			
}
