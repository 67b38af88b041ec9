/*
 * Drives one UFO. It slides sideways to the level's current chicken, lasers and lifts it, then
 * goes after the next chicken or flies home when none remain. A shot egg hitting it makes the
 * level score the answer. A right answer sends it drifting with smoke to the GEBorderTop marker,
 * where it is destroyed; a wrong one only spawns an effect.
 */
using UnityEngine;
using System.Collections;
using System;

public class OvniControllerIngles4 : MonoBehaviour
{
	private bool destroy = false;

    public GameObject GESmoke;
    public GameObject GEBeam;
    public GameObject GEEffectNothing;

    Transform startMarker;
	Transform endMarker;
    public LevelControllerIngles4 levelControllerIngles4;

	float speed = 0.005f;
    float VariacionRot = 2.5f;
	float startTime;
	float journeyLength;

    public GameObject GELaser;
	private int idLTlaser;
	
	private GameObject targetChiken;
	private bool movetoChiken;
	
	private float positionOvniX;
	private float positionTargetX;
	
	
	LTDescr MovimientoRotativo;
	
	GameObject GEInstantiateSmoke;
	bool finishGame=false;
	void Start(){
		// startMarker is the UFO's own transform, so every Lerp below starts from its current
		// position.
		startMarker = this.gameObject.transform;
		endMarker = GameObject.Find("GEBorderTop").GetComponent<Transform>();

		targetChiken = levelControllerIngles4.GetPositionChiken ();

        // The lerp fraction grows by speed × seconds ÷ journeyLength; levels outside 1 to 4 keep
        // the field's default.
        switch (levelControllerIngles4.level)
        {
            case 1:
                speed = 0.005f;
                break;
            case 2:
                speed = 0.03f;
                break;
            case 3:
                speed = 0.03f;
                break;
            case 4:
                speed = 0.1f;
                break;

        }

		GELaser.SetActive(false);

		GotoChiken ();
	}
	/// <summary>
	/// With no chickens left, heads fast for the GEInstantiateOvnis2 marker, ignores further
	/// contacts, and pauses game time for 1.2 s before marking the level finished.
	/// </summary>
	public void GoToHome(){
		finishGame = true;
		targetChiken = GameObject.Find ("GEInstantiateOvnis2");
		speed = 0.4f;
		GotoChiken ();
		levelControllerIngles4.PauseGameTime ();

		StartCoroutine(WaitForAnimationFinishGame(1.2f));
	}
	private IEnumerator WaitForAnimationFinishGame(float sec){
		
		yield return new WaitForSeconds(sec);
		levelControllerIngles4.ContinueGameTime ();
		levelControllerIngles4.finished=true;
	}
    public void SetTypeLaser(int laserScale) {

        switch (laserScale)
        {
            case 1:
                GELaser.transform.localScale = new Vector3(4.119568f, 6.06065f, 0f);
                GELaser.transform.localPosition = new Vector3(1.29f, -16.29766f, 0f);
                break;
            case 2:
                GELaser.transform.localScale = new Vector3(2.70571f, 4.399561f, 0f);
                GELaser.transform.localPosition = new Vector3(0.6f, -9.905689f, 0f);
                break;
            case 3:
                GELaser.transform.localScale = new Vector3(2.275596f, 1.735861f, 0f);
                GELaser.transform.localPosition = new Vector3(0.5499997f, -5.07458f, 0f);
                break;
        }
    }
	/// <summary>
	/// Creates the rocking tween once and resumes it on later trips; x values are rounded to two
	/// decimals for Update's arrival test.
	/// </summary>
	private void GotoChiken(){
		startTime = Time.time;
		
		journeyLength = Vector3.Distance(startMarker.position, new Vector3(targetChiken.transform.position.x, startMarker.position.y, startMarker.position.z));
		
		positionOvniX = (float) Math.Round(this.transform.position.x,2);
		positionTargetX  = (float) Math.Round(targetChiken.transform.position.x,2);
		this.transform.eulerAngles = new Vector3(0f, 0f, -VariacionRot);
		
		if(MovimientoRotativo == null){
			MovimientoRotativo = LeanTween.rotateZ(gameObject, VariacionRot, 0.5f).setLoopPingPong();
		}
		else{
			MovimientoRotativo.resume();
		}
		
		
		movetoChiken = true;
	}
	
	void Update(){
		if (levelControllerIngles4.waitToFinish == false) {
			if (destroy) {
				float distCovered = (Time.time - startTime) * speed;
				float fracJourney = distCovered / journeyLength;
				transform.position = Vector3.Lerp (startMarker.position, endMarker.position, fracJourney);
				
				GEInstantiateSmoke.transform.position = transform.position;
			}

			
			if (movetoChiken && !destroy) {
				
				// Since the start point moves, steps shrink near the target and it is reached
				// exactly when the fraction hits 1: a 2-unit trip at speed 0.1 takes 20 s.
				float distCovered = (Time.time - startTime) * speed;
				float fracJourney = distCovered / journeyLength;
				transform.position = Vector3.Lerp (startMarker.position,  new Vector3(targetChiken.transform.position.x, startMarker.position.y, startMarker.position.z), fracJourney);	
				
				positionOvniX = (float) Math.Round(this.transform.position.x,2);
				
				if(positionOvniX == positionTargetX && !destroy){
					movetoChiken = false;
					MovimientoRotativo.pause();
					StartLaser();
				} 
				
			}
		}
	}
	
	private void StartLaser(){
		GELaser.SetActive(true);
		this.transform.eulerAngles = new Vector3(0f, 0f, 0f);
        GELaser.gameObject.renderer.material.color = new Color(255f, 255f, 255f, 0.8f);
        // Alpha pulses to 0.2 and back without end; the id lets a hit pause it.
        idLTlaser=LeanTween.alpha(GELaser.gameObject,0.2f, 0.5f).setLoopPingPong().setRepeat(-1).id;
		targetChiken.GetComponent<ChikenControllerIngles4>().UploadChikenToOvni();
	}
	
	void OnCollisionEnter2D(Collision2D other) {
		if (!finishGame)
			OnTriggerOnCollisionEnter2D (other.gameObject);

	}
	
	void OnTriggerEnter2D(Collider2D other){
		if(!finishGame)
			OnTriggerOnCollisionEnter2D (other.gameObject);
	}

	void OnTriggerOnCollisionEnter2D(GameObject other)
	{
		if (other.gameObject.name.Equals ("GEBulletIngles4")) {

			Destroy (other.gameObject);
			if (levelControllerIngles4.EnterEggOvni ()) {
				
				// The destroy flag makes the falling sequence start only once.
				if (!destroy) {
					levelControllerIngles4.AudioEggBreak ();
					startTime = Time.time;
					journeyLength = Vector3.Distance (startMarker.position, endMarker.position);
					
					Instantiate (GEBeam, this.transform.position, Quaternion.Euler (270f, 0f, 0f));
					
					GEInstantiateSmoke = Instantiate (GESmoke, this.transform.position, Quaternion.Euler (180f, 0f, 0f)) as GameObject;
					
					targetChiken.GetComponent<ChikenControllerIngles4> ().ResetChikenToFloor ();
					
					
					LeanTween.pause(idLTlaser);
					LeanTween.cancel (GELaser);
					LeanTween.alpha (GELaser.gameObject, 0.0f, 0.3f);
					
					speed=0.05f;
					destroy = true;
					// Non-kinematic, so 2D physics acts on the falling UFO while Update still
					// pulls it toward the border.
					rigidbody2D.isKinematic=false; 
					
					StartCoroutine (WaitForAnimationDestroy (0f));
					
				}
			} else {
				GameObject GEInstantiateEffectNothing=Instantiate(GEEffectNothing, this.transform.position, Quaternion.Euler(270f, 0f ,0f)) as GameObject;
				GEInstantiateEffectNothing.transform.parent=levelControllerIngles4.transform;

			}
		}
		
		if (other.gameObject.name.Equals (endMarker.name)) {
			Destroy(GEInstantiateSmoke);
			Destroy(gameObject);
		}
		
		if (other.gameObject.name.Equals (targetChiken.name)) {
			// A chicken that reaches the UFO is lost: the level advances, the laser resets, and
			// the UFO chases the next chicken or goes home.
			Destroy(targetChiken);
			levelControllerIngles4.RemoveChiken();
			targetChiken = levelControllerIngles4.GetPositionChiken();
			
			LeanTween.pause(idLTlaser);
			LeanTween.cancel (GELaser);
			LeanTween.alpha (GELaser.gameObject, 1f, 0.1f);
			GELaser.SetActive(false);
			if(targetChiken!=null){
				GotoChiken();
			}
			else{
				GoToHome();
			}
			
		}

	}
	
	/// <summary>
	/// Wobbles over 0.4 s and restarts itself, repeating until the UFO is destroyed.
	/// </summary>
	private IEnumerator WaitForAnimationDestroy(float sec){
		
		yield return new WaitForSeconds(sec);
		LeanTween.rotate (gameObject, new Vector3 (0f, 0f, 8.58f), 0.2f);
		LeanTween.rotate (gameObject, new Vector3 (0f, 0f, 354.46f), 0.2f).setDelay(0.2f);
		
		StartCoroutine (WaitForAnimationDestroy (0.4f));
	}

    
   
}
