/*
 * Drives the lead sprite of a chain of body segments. It roams a loop of waypoints until the
 * player presses it, then follows points of a drawn line for its answer index, and finally
 * disappears into a burrow trigger. Update picks the mode each frame: with lastPointExists and
 * goToDraw set it walks line points from lineFollowColliderLengua5; otherwise, while waitDraw is
 * false, it walks geRoads and wraps back to the level's start position. Mouse handlers and
 * ErrorLetris toggle waitDraw and the highlight tweens, and levelControllerLengua5 gates all input
 * and motion through waitToFinish. Arrival at a target is detected by comparing x positions
 * rounded to two decimals.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using System;

public class HeadFollowLineControllerLengua5 : MonoBehaviour {

	/// <summary>
	/// True while a target is set; Update moves toward it and clears this on arrival, so the next
	/// Update picks a new target.
	/// </summary>
	private bool movetoPoint = false;

	private bool destroy = false;
	
	public bool canMove = true;
	
	/// <summary>
	/// Target x and head x, each rounded to two decimals; arrival is when they are equal. Only x is
	/// compared, so a target directly above or below the head counts as reached at once.
	/// </summary>
	private float positionTargetX;
	private float positionTarget;

	private Vector3 target;

	public LevelControllerLengua5 levelControllerLengua5;

	public LineFollowColliderLengua5 lineFollowColliderLengua5;

	public GameObject[] geRoads;

	/// <summary>
	/// Index into geRoads of the current waypoint; passing the last index makes GotoRoad wrap to 0.
	/// </summary>
	private int roadActual;

	/// <summary>
	/// Units per second along the drawn line and along the roaming waypoints; speedToRoad is raised
	/// to 5 after a wrap.
	/// </summary>
	private float speedTopoint = 1f;
	private float speedToRoad = 0.7f;

	public bool waitDraw = false;

	public bool goToDraw = false;

	private bool getLastPosition = false;

	/// <summary>
	/// Heading saved each frame while following the line, reapplied after the burrow is entered so
	/// the head keeps travelling straight on.
	/// </summary>
	private Vector3 lastOrientation;

	public int answerindex;

	public bool touchRight = false;

	/// <summary>
	/// Set when the pins animations are stopped, so Update can restart them when line following
	/// begins.
	/// </summary>
	private bool animationStop;

	/// <summary>
	/// Last door trigger touched, passed to the level on entering the burrow; still null if no door
	/// was crossed.
	/// </summary>
	private GameObject GEDoor;

	public bool lastPointExists = false;

	public List<string> textGroup = new List<string> ();

	private bool finishOrder = true;

	public GameObject[] geGroupLetris = new GameObject[0];

	public GameObject GEAlphaHeadLetris;

	private GameObject GEInstantiateAlphaHeadLetris;

	public bool ontouch = false;

	/// <summary>
	/// Position from the previous frame in line-following mode, used to turn the head along its
	/// movement.
	/// </summary>
	private Vector3 lastPositionHead;

	public bool canTouch = false;

	/// <summary>
	/// Waypoint index right after a wrap or skip; while roadActual equals it, the fast speed is
	/// kept until the head nears the screen.
	/// </summary>
	private int pointRoadOut = 0;

	/// <summary>
	/// Which text orientation OrderText last applied, so text is rewritten only when the heading
	/// crosses between the two ranges.
	/// </summary>
	private bool left, right;

	// Use this for initialization
	void Start () {
		// Shares the level controller's array of spawned waypoints; this runs before the first
		// Update, which indexes it.
		geRoads = levelControllerLengua5.geRoadsInstantiate;
	}

	/// <summary>
	/// Adds a new overlay child and tints the head; levels 1 and 3 get a green pulsing highlight,
	/// other levels a plain magenta tint.
	/// </summary>
	public void SetColorHead(){
		if(levelControllerLengua5.level == 1 || levelControllerLengua5.level == 3){

				GEInstantiateAlphaHeadLetris = (GameObject)Instantiate(GEAlphaHeadLetris);
				GEInstantiateAlphaHeadLetris.transform.parent = gameObject.transform;
				GEInstantiateAlphaHeadLetris.transform.localScale = new Vector3(1,1,0);
				GEInstantiateAlphaHeadLetris.transform.localPosition = new Vector3(0,0,0);
				// The overlay fades to 0 and back every 0.5 s with no end (repeat -1) until it is
				// cancelled.
				LeanTween.alpha(GEInstantiateAlphaHeadLetris,0f,0.5f).setLoopPingPong().setRepeat(-1);

				gameObject.GetComponent<SpriteRenderer>().color = new Color(0,1,0,1);
				LeanTween.alpha(gameObject,0.7f,0.5f).setLoopPingPong().setRepeat(-1);
		}else{

			GEInstantiateAlphaHeadLetris = (GameObject)Instantiate(GEAlphaHeadLetris);
			GEInstantiateAlphaHeadLetris.transform.parent = gameObject.transform;
			GEInstantiateAlphaHeadLetris.transform.localScale = new Vector3(1,1,0);
			GEInstantiateAlphaHeadLetris.transform.localPosition = new Vector3(0,0,0);
			LeanTween.alpha(GEInstantiateAlphaHeadLetris,0f,0.1f);

			gameObject.GetComponent<SpriteRenderer>().color = new Color(1,0,1,1);
		}
	}

	/// <summary>
	/// Undoes SetColorHead only on levels 1 and 3; on other levels the overlay and tint stay.
	/// </summary>
	public void SetColorHeadStandar(){
		if(levelControllerLengua5.level == 1 || levelControllerLengua5.level == 3){
				if(GEInstantiateAlphaHeadLetris != null){
					LeanTween.cancel(GEInstantiateAlphaHeadLetris);
					Destroy(GEInstantiateAlphaHeadLetris);				
				}
				gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		}
	}

	void OnMouseDown(){
		if(!(levelControllerLengua5.waitToFinish)){
			// A press counts when touching is enabled and the falling letris is touchable, or when
			// this head is already selected and the letris is not touchable.
			if((canTouch && levelControllerLengua5.letrisInstantiate.GetComponent<fallingandcuttingLetrisLengua5>().touchletris) || (!levelControllerLengua5.letrisInstantiate.GetComponent<fallingandcuttingLetrisLengua5>().touchletris && waitDraw)){
				ontouch = true;
				// waitDraw is checked before the block below sets it, so the first press only
				// selects the head and later presses only re-highlight it.
				if(waitDraw){
					gameObject.GetComponent<SpriteRenderer>().color = new Color(0,1,0,1);
					LeanTween.alpha(GEInstantiateAlphaHeadLetris,1f,0.1f);
					// The overlay jumps to opaque, then after 0.2 s both the overlay and the head
					// pulse until release.
					LeanTween.alpha(GEInstantiateAlphaHeadLetris,0f,0.5f).setLoopPingPong().setRepeat(-1).setDelay(0.2f);
					LeanTween.alpha(gameObject,0.7f,0.5f).setLoopPingPong().setRepeat(-1).setDelay(0.2f);
				}
				if(!touchRight && !waitDraw && !levelControllerLengua5.rightLetris){

					// Selecting halts roaming: waitDraw blocks the road branch of Update, and
					// clearing movetoPoint and getLastPosition makes the next line-following frame
					// fetch a fresh point.
					waitDraw = true;
					movetoPoint = false;
					getLastPosition = false;

					StopAnimationLetris();
					
					levelControllerLengua5.OnSelectedLetris(gameObject,answerindex);
				}
			}
		}
	}

	void OnMouseUp(){

		ontouch = false;

		if(waitDraw){
			LeanTween.alpha(GEInstantiateAlphaHeadLetris,0f,0.1f);
			LeanTween.alpha(gameObject,1f,0.1f);
			gameObject.GetComponent<SpriteRenderer>().color = new Color(1,0,1,1);
			// The 0.15 s wait lets the 0.1 s fades finish before all tweens on the head and
			// overlay, including the looping pulses, are cancelled.
			StartCoroutine( WaitForCancelAnimations(0.15f));
		}
	}

	private IEnumerator WaitForCancelAnimations (float sec){
		
		yield return new WaitForSeconds(sec);		

		LeanTween.cancel(gameObject);
		if(GEInstantiateAlphaHeadLetris != null){
			LeanTween.cancel(GEInstantiateAlphaHeadLetris);
		}
	}

	/// <summary>
	/// Shows a wrong answer by tinting every body segment black. After 1 s, WaitForContinueRoad
	/// restores the segments, reapplies the level highlight, restarts the pins and clears waitDraw
	/// so Update resumes roaming.
	/// </summary>
	public void ErrorLetris(){

		for(int i = 0; i < geGroupLetris.Length; i++){
			geGroupLetris[i].GetComponent<SpriteRenderer>().color = new Color(0,0,0);
		}
		
		StartCoroutine( WaitForContinueRoad(1f));
	}
	
	private IEnumerator WaitForContinueRoad(float sec){		
		yield return new WaitForSeconds(sec);		
		for(int i = 0; i < geGroupLetris.Length; i++){
			geGroupLetris[i].GetComponent<SpriteRenderer>().color = new Color(255,255,255);
		}

		SetColorHead();

		StartAnimationLetris();

		waitDraw = false;

	}

	/// <summary>
	/// Plays the Animation on every child named "pins" of each body segment and of the head;
	/// expects every geGroupLetris entry to be non-null.
	/// </summary>
	public void StartAnimationLetris(){
		animationStop = false;
		for(int i = 0; i < geGroupLetris.Length; i++){
			if(geGroupLetris[i].transform.childCount > 0){
				foreach(Transform child in geGroupLetris[i].transform) 
				{
					if(child.gameObject.name.Equals("pins")){

						child.gameObject.GetComponent<Animation>().Play();
					}
				}
			}
		}
		
		if(gameObject.transform.childCount > 0){
			foreach(Transform child in gameObject.transform) 
			{
				
				if(child.gameObject.name.Equals("pins")){
					
					child.gameObject.GetComponent<Animation>().Play();
					
				}
				
			}
		}
	}

	public void StopAnimationLetris(){
		animationStop = true;
		for(int i = 0; i < geGroupLetris.Length; i++){
			if(geGroupLetris[i] != null){
				if(geGroupLetris[i].transform.childCount > 0){
					foreach(Transform child in geGroupLetris[i].transform) 
					{
						if(child.gameObject.name.Equals("pins")){						
							child.gameObject.GetComponent<Animation>().Stop();
						}
					}
				}
			}
		}

		if(gameObject.transform.childCount > 0){
			foreach(Transform child in gameObject.transform) 
			{

				if(child.gameObject.name.Equals("pins")){

					child.gameObject.GetComponent<Animation>().Stop();

				}

			}
		}
	}
	
	// Update is called once per frame
	void Update () {

		// Nothing moves while the level waits to finish or canMove is false, and the body
		// orientation at the end is frozen too.
		if(!(levelControllerLengua5.waitToFinish) && canMove){

			if(lastPointExists && goToDraw){

				if (animationStop) {
					StartAnimationLetris();
				}

				// A new line point is fetched only when idle and not already heading into the
				// burrow.
				if(movetoPoint == false && destroy == false && getLastPosition == false){

					GotoPoint();
				}

				if(getLastPosition){
					transform.localEulerAngles = lastOrientation;
					transform.Translate(Vector3.forward * Time.deltaTime * speedTopoint);
				}else if(movetoPoint && !destroy && !getLastPosition){
					// LookAt turns local forward toward the target so Translate moves along it.
					// Rotation is then zeroed so the sprite isn't left tilted in 3D, and the real
					// heading is kept in lastOrientation.
					transform.LookAt(target);
					transform.Translate(Vector3.forward * Time.deltaTime * speedTopoint);

					lastOrientation = transform.localEulerAngles;
					transform.localEulerAngles = new Vector3(0,0,0);

					positionTarget = (float)Math.Round(transform.position.x,2);
					
					if (positionTarget == positionTargetX && destroy == false){			
						
						movetoPoint = false;

						// Reached: drop this point from the line so GotoPoint gets the next one on
						// the following frame.
						lineFollowColliderLengua5.DeleteLastPosition(answerindex);
					}
				}

				Vector3 pos = transform.position;
				
				// Skipped when the head didn't move, since atan2(0,0) would snap it to 90°.
				if(pos != lastPositionHead){
					
					// Atan2 of (dx, dy) measures from +y, so z = 90 - angle. Moving right gives
					// atan2(1,0) = 90° and z = 0; moving up gives z = 90; moving left gives z =
					// 180.
					float angle = Mathf.Atan2(pos.x - lastPositionHead.x,pos.y - lastPositionHead.y);
					
					float inclinacion = angle * Mathf.Rad2Deg;
		
					transform.eulerAngles = new Vector3(0,0,-inclinacion+90);
				
				}
				
				lastPositionHead = pos;

			}else{
				if(waitDraw == false){


					if(movetoPoint == false && destroy == false){

						GotoRoad();

					}

					if(movetoPoint && !destroy){
						
						// After a wrap the head runs at speed 5 until its viewport x passes -0.1,
						// just left of the screen edge, then drops to 0.7.
						if(pointRoadOut == roadActual){
							Vector3 posScreen = Camera.main.WorldToViewportPoint(transform.position);
							if(posScreen.x > -0.1f){
								speedToRoad = 0.7f;
							}
						}

						//SEGUIR RUTA ESPERADA		
						transform.LookAt(target);
						transform.Translate(Vector3.forward * Time.deltaTime * speedToRoad);
						transform.localEulerAngles = new Vector3(0,0,0);
						

						positionTarget = (float)Math.Round(transform.position.x,2);
						
						//CALCULAR PROXIMA RUTA DE SEGUIMIENTO
						if (positionTarget == positionTargetX && destroy == false){			
							
							// Reached this waypoint; the next Update calls GotoRoad for the
							// following one.
							roadActual++;

							movetoPoint = false;
						}

					}
				}			
			}
				
			if(geGroupLetris.Length > 1){
				// Turns the first body segment to face the second.
				FacingSprite(geGroupLetris[0],geGroupLetris[1],true);
			}

		}
	}

	/// <summary>
	/// Chooses the next waypoint, recursing past any whose viewport x is below 0, left of the
	/// screen. At least one waypoint must sit at viewport x &gt;= 0, or the recursion never ends.
	/// </summary>
	void GotoRoad(){
		
		//Volver al inicio tras el ultimo punto de ruta
		if(roadActual > geRoads.Length-1){

			// Past the last waypoint: jump back to the level's start position and move the
			// fast-speed marker to waypoint 0.
			transform.position = levelControllerLengua5.GELetrisPosition.transform.position;
			speedToRoad = 5f;
			roadActual = 0;

			pointRoadOut = roadActual;

		}
		
			target = geRoads[roadActual].transform.position;

			// Once the head is past the waypoint a wrap or skip ended on, normal speed returns.
			if(pointRoadOut != roadActual){
				speedToRoad = 0.7f;
			}

			if(Camera.main.WorldToViewportPoint(target).x < 0){

				roadActual++;

				// Moving the marker along keeps the fast speed through skipped waypoints.
				pointRoadOut = roadActual;

				GotoRoad();

			}else{					

				positionTarget = (float)Math.Round(transform.position.x,2);
				positionTargetX = (float)Math.Round(target.x,2);

				movetoPoint = true;
			
			}

}

	/// <summary>
	/// When the letris was cut, or touched without a right answer yet, this disables further
	/// presses and fades every answertext child of the segments and head to 0 over 0.5 s.
	/// </summary>
	public void HideText(){
		if(levelControllerLengua5.letrisInstantiate.GetComponent<fallingandcuttingLetrisLengua5>().cutletris ||  (levelControllerLengua5.letrisInstantiate.GetComponent<fallingandcuttingLetrisLengua5>().touchletris && !levelControllerLengua5.rightLetris)){
			
			canTouch = false;
			
			for(int i = 0; i < geGroupLetris.Length; i++){
				if(geGroupLetris[i].transform.childCount > 0){
					foreach(Transform child in geGroupLetris[i].transform) 
					{
						if(child.gameObject.name.Equals("answertext")){

							LeanTween.alpha(child.gameObject,0f,0.5f).setEase(LeanTweenType.easeOutSine);
							
						}
					}
				}
			}
			
			if(gameObject.transform.childCount > 0){
				foreach(Transform child in gameObject.transform) 
				{
					
					if(child.gameObject.name.Equals("answertext")){

						LeanTween.alpha(child.gameObject,0f,0.5f).setEase(LeanTweenType.easeOutSine);
						
					}
					
				}
			}
		}
	}

	/// <summary>
	/// Targets the next point of the drawn line for this answer index, or the line's last stored
	/// position when none is returned, and starts the move.
	/// </summary>
	void GotoPoint(){

		GameObject rutaanimada = lineFollowColliderLengua5.GetPosition(answerindex);
		
		if (rutaanimada != null) {
							
			target = rutaanimada.transform.position;
							
		} else {
				
			target = lineFollowColliderLengua5.geLastPosition[answerindex].transform.position;
		}
		
		positionTarget = (float)Math.Round(transform.position.x,2);
		positionTargetX = (float)Math.Round(target.x,2);
		
		movetoPoint = true;
	}

	void OnTriggerEnter2D(Collider2D other){

		if(other.gameObject.name.Equals("GEPositionFollow")){
			// Line markers are hidden as the head passes over them.
			other.gameObject.renderer.enabled = false;
		}

		if(other.gameObject.name.Equals("GEDoorController")){
			GEDoor = other.gameObject;
		}

		if(other.gameObject.name.Equals("GEBurrowPosition")){

			// Switches Update to straight travel along lastOrientation; that branch only runs
			// while line following is active.
			getLastPosition = true;

			gameObject.renderer.enabled = false;
			if(transform.childCount > 0){
				foreach(Transform child in transform) 
				{
					child.gameObject.renderer.enabled = false;				
				}
			}
			
			levelControllerLengua5.EnterHeadBurrow(GEDoor,answerindex);

			// Disabling the collider stops further trigger events, so the burrow is entered once.
			gameObject.GetComponent<BoxCollider2D>().enabled = false;

			for(int i = 0; i < geGroupLetris.Length; i++){
				geGroupLetris[i].GetComponent<LetrisBodyLengua5>().targetFinal = other.gameObject.transform.position;
			}
		}
	}

	/// <summary>
	/// Rewrites the answer text across the head and segments to match the head's facing, and only
	/// when the facing side changes. When z is between 110 and 260 (left-facing, 180 when moving
	/// left), textGroup's last entry goes on the head, turned 180°. Otherwise textGroup[0] goes on
	/// the head. geGroupLetris needs at least textGroup.Count-1 entries.
	/// </summary>
	void OrderText(){
		if(finishOrder){

			//correct attach order letris

			finishOrder = false;

			if(transform.eulerAngles.z > 110 && transform.eulerAngles.z < 260){
				if(!left){
					Debug.Log("LEFT");
					left = true;
					if(right){
						right = false;
					}

					int tailIndex = (geGroupLetris.Length-1);

					// Example with three entries and two segments: the head gets textGroup[2],
					// segment 1 gets [1] and segment 0 gets [0].
					for(int j = textGroup.Count-1; j > -1; j--){
						if(j != (textGroup.Count-1)){
							if(geGroupLetris[tailIndex].transform.childCount > 0){
								foreach(Transform child in geGroupLetris[tailIndex].transform) 
								{
									if(child.gameObject.name.Equals("answertext")){

										if(!LeanTween.isTweening(child.gameObject)){
											// Unless it is already fading, the text snaps to
											// transparent and fades back in over 0.4 s after a 0.4
											// s delay.
											LeanTween.alpha(child.gameObject,0, 0.0005f);
											LeanTween.alpha(child.gameObject,1f,0.4f).setDelay(0.4f);
										}
																		
										child.gameObject.GetComponent<TextMesh>().text = textGroup[j];								
										
										if(geGroupLetris[tailIndex].GetComponent<LetrisBodyLengua5>() != null && geGroupLetris[tailIndex].GetComponent<LetrisBodyLengua5>().tail){
											child.gameObject.transform.localRotation = Quaternion.Euler(0,0,180);
										}
									}
								}
							}
							tailIndex = tailIndex - 1;
						}else{

							if(transform.childCount > 0){

								foreach(Transform child in transform) 
								{
									if(child.gameObject.name.Equals("answertext")){
										
										if(!LeanTween.isTweening(child.gameObject)){
											LeanTween.alpha(child.gameObject,0, 0.0005f);
											LeanTween.alpha(child.gameObject,1f,0.4f).setDelay(0.4f);
										}
										
										child.gameObject.GetComponent<TextMesh>().text = textGroup[j];
										
										
										child.gameObject.transform.localRotation = Quaternion.Euler(0,0,180);
										
									}
								}
							}
						}
					}
				}
			}else{
				if(!right){
					Debug.Log("RIGHT " + transform.eulerAngles.z);
					right = true;
					if(left){
						left = false;
					}

					int order = 0;

					// Example with three entries: segment 0 gets textGroup[2], segment 1 gets [1]
					// and the head gets [0].
					for(int j = textGroup.Count-1; j > -1; j--){
						if(j != 0){
							if(geGroupLetris[order].transform.childCount > 0){
								foreach(Transform child in geGroupLetris[order].transform) 
								{
									if(child.gameObject.name.Equals("answertext")){
										
										if(!LeanTween.isTweening(child.gameObject)){
											LeanTween.alpha(child.gameObject,0, 0.0005f);
											LeanTween.alpha(child.gameObject,1f,0.4f).setDelay(0.4f);
										}
										child.gameObject.GetComponent<TextMesh>().text = textGroup[j];									
										
										if(geGroupLetris[order].GetComponent<LetrisBodyLengua5>() != null && geGroupLetris[order].GetComponent<LetrisBodyLengua5>().tail){
											child.gameObject.transform.localRotation = Quaternion.Euler(0,0,0);
										}
									}
								}
							}
						}else{

							if(transform.childCount > 0){

								foreach(Transform child in transform) 
								{
									if(child.gameObject.name.Equals("answertext")){

										if(!LeanTween.isTweening(child.gameObject)){
											LeanTween.alpha(child.gameObject,0, 0.0005f);
											LeanTween.alpha(child.gameObject,1f,0.4f).setDelay(0.4f);
										}
										child.gameObject.GetComponent<TextMesh>().text = textGroup[j];
										child.gameObject.transform.localRotation = Quaternion.Euler(0,0,0);
										
									}
								}
							}
						}
						order = order + 1;
					}
				}
			}

		}

		finishOrder = true;
	}

	/// <summary>
	/// Rotates s1 about z toward the direction from s2 to s1, ignoring z; with tail set it
	/// subtracts 180 so s1 points back at s2. Example: s1 at (2,0) and s2 at (0,0) give angle 0,
	/// and -180 with tail.
	/// </summary>
	void FacingSprite(GameObject s1, GameObject s2,bool tail){
		
		if (s2 != null && s1 != null){ 
			Vector3 relative = (s1.transform.position - s2.transform.position);
			relative = new Vector3(relative.x,relative.y,0);
			// normalize value and fix rotation problem
			relative.Normalize();
			// Sprites at the same xy position give a zero vector and leave the rotation unchanged.
			if (relative != Vector3.zero) {
				// calculate angle, notice the "* Mathf.Rad2Deg"
				float angle = Mathf.Atan2(relative.y, relative.x) * Mathf.Rad2Deg;
				// implement rotation
				if(!tail){
					s1.transform.localEulerAngles = new Vector3(0,0,angle);
				}else{					
					s1.transform.localEulerAngles = new Vector3(0,0,angle - 180);
				}
			}
		}
	}
}
