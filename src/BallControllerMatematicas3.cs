/*
 * Lets the player aim and launch a ball by dragging from it. Pressing while the ball rests on the
 * floor freezes it and spawns an arrow, dragging stretches and turns the arrow, and releasing
 * fires an impulse toward the drag point. Hitting anything other than the floor spawns an
 * explosion and plays a bounce sound. Every input handler does nothing while the level's
 * waitToFinish flag is set.
 */
using UnityEngine;

public class BallControllerMatematicas3 : MonoBehaviour {

	private Vector3 levelpos;
	private Vector2 touchPos;
	
	public LevelAnswersControllerMatematicas3Lv1 lvl1;
	
	private bool onFloor;

	public GameObject geArrow;

	private GameObject Arrow;
	
	private float changey;
	
	private Vector2 mod;
	
	private float n;

	public GameObject Brillo;

	public TrailRenderer Estela;

	public GameObject Explosion;

	private bool Quieto;
	

	// Use this for initialization
	void Start () {
	
		GameObject StartPoint = GameObject.Find ("fondo_level");
		levelpos = StartPoint.transform.position - Camera.main.transform.position;


		LeanTween.alpha(Brillo, 0.0f, 0.2f).setLoopPingPong();

		Estela.sortingOrder = -3;
	}

	void OnCollisionEnter2D( Collision2D col ){

		// Touching the floor only makes aiming possible; it skips the explosion and sound that
		// other hits produce.
		if (col.transform.name == "fondo-parte-inferior-mates3") {
			onFloor = true;
			return;
		}

		Instantiate(Explosion,col.contacts[0].point,Quaternion.identity);

		lvl1.AudioManager.PlayFX("Rebote");
	}
	
	void OnCollisionExit2D( Collision2D col ){
		if (col.transform.name == "fondo-parte-inferior-mates3") {
			onFloor = false;
		}
	}

	void Update(){
		// While the ball is being aimed, its velocity is cleared every frame so it stays where it
		// was grabbed.
		if (Quieto) {
			GetComponent<Rigidbody2D>().velocity = new Vector2(0,0);
		}
	}

	public void OnMouseDownCustom(){

		if (lvl1.waitToFinish || !onFloor) {
			return;
		}

		Quieto = true;
		GetComponent<Rigidbody2D>().isKinematic = true;

		Arrow = (GameObject)  Instantiate (geArrow);
		Arrow.transform.position = this.transform.position;
		Arrow.transform.localScale = Vector3.zero;
		Arrow.transform.parent=gameObject.transform;

		ActivarBrillo ();
	}

	public void OnMouseDragCustom() {
		if (lvl1.waitToFinish) {
			return;
		}

		if(Arrow != null) {

			Vector3 tempTouchPos = Camera.main.ScreenToWorldPoint( new Vector3( Input.mousePosition.x, Input.mousePosition.y, levelpos.z ) );

			touchPos = new Vector2 (tempTouchPos.x, tempTouchPos.y);
			
			// Atan2 takes x first, so the angle is measured from the up axis: a touch straight
			// above gives 0, and the arrow's z rotation becomes 180.
			float AngleRad = Mathf.Atan2(touchPos.x - gameObject.transform.position.x, touchPos.y - gameObject.transform.position.y);
			
			//convertimos a grados
			float AngleDeg = (180/Mathf.PI) * AngleRad;

			mod = touchPos - (Vector2)gameObject.transform.position;

			changey = mod.magnitude;

			mod.Normalize();

			float maxChange = 3f;

			// The drag length is capped at 3, so dragging 4 units away still gives changey 3 and,
			// on release, an impulse of 15 along the normalized mod.
			if (changey > maxChange) {
				changey = maxChange;
			}

			Arrow.transform.localScale = new Vector3 (1.0f, changey, 1.0f);
			Arrow.gameObject.transform.eulerAngles = new Vector3(0, 0, -AngleDeg + 180);
		}
	}

	public void OnMouseUpCustom() {
		if (lvl1.waitToFinish) {
			return;
		}

		if (Quieto) {
			Quieto = false;

			GetComponent<Rigidbody2D>().isKinematic = false;
			transform.rigidbody2D.AddForce( mod * changey*5f, ForceMode2D.Impulse );

			DesactivarBrillo(); 

			Destroy(Arrow);
		}
	}
	
	void ActivarBrillo(){
		Brillo.SetActive(true);

		lvl1.AudioManager.PlayFX( "Coger" );

	}

	void DesactivarBrillo(){
		Brillo.SetActive(false);
		
		lvl1.AudioManager.PlayFX( "Soltar" );

	}

}
