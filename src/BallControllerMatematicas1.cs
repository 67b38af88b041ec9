/*
 * Makes one numbered ball that floats up and down the screen, can be dragged with the mouse, and
 * is reported to whichever level controller sits on `level` when it is dropped onto a basket.
 * Update moves the ball, turns it to face the camera and handles mouse release. The trigger
 * callbacks link the ball to a basket through `basketSelected`, and they clear the basket's `ball`
 * field when the ball leaves. FailMove sends the ball back to `positionInitial` and is the common
 * way out of every failed or cancelled drop. Child colliders named "ColliderBall" have their
 * `objmov` set to 1 while the ball is held, so ball-to-ball crashes can tell a held ball from a
 * free one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BallControllerMatematicas1 : MonoBehaviour
{

	/// <summary>
	/// Screen-space position of the ball at grab time; its z keeps the drag at the same camera
	/// depth.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World offset from the cursor to the ball centre, so the ball does not jump onto the cursor
	/// when grabbed.
	/// </summary>
	private Vector3 offset;
	private Vector3 curScreenPoint;
	private Vector3 curPosition;
	public bool dragging = false;
	
	public GameObject[] baskets;
	public GameObject basketSelected;
	public GameObject level;
	public int ballValue;
	public Vector3 positionInitial;
	public bool locked = false;
	public float smooth = 1.0f;
	public float MaxXPoint = 0f;
	/// <summary>
	/// Units per second along `Direction`; NewPosition sets it between 1 and 4.
	/// </summary>
	public float VerticalVelocity = 0;
	public float radius = 0.5f;
	public float Ymax = 0f;
	public float Ymin = 0f;
	public float Xactual = 0f;
	public bool RecolocarFrameSiguiente = false;
	public bool SobreBasket = false;
	public bool SoltandoBola = false;
	public bool puntuable = true;
	
	public AudioClip takeBallSound;
	public AudioClip leaveBallSound;
	public int answerindex;
	
	public bool controllvl2 =false;



	
	public Vector3 Direction = Vector3.down;

	void Awake ()
	{
		// Direction starts as down, so this first call flips it to up and picks a speed, e.g.
		// Random.value 0.5 gives 1 + 0.5 * 3 = 2.5.
		NewPosition();

		positionInitial = this.gameObject.transform.position;
		this.gameObject.transform.Rotate(new Vector3(0,120,0));

		// Screen top and bottom mapped to world space at depth 8 give the bounds where the ball
		// turns around.
		Ymax = Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 8)).y;
		Ymin = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 8)).y;

		Xactual = positionInitial.x;
	
	}

	// Use this for initialization
	void Start ()
	{
		this.gameObject.GetComponentInChildren<TextMesh> ().text = ballValue.ToString ();
		animation.Play ();
		Ymax = Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 8)).y;
		Ymin = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 8)).y;
	}
	
	// Update is called once per frame
	void Update ()
	{

		// A ball sitting in a basket is locked and stays still; a held ball follows the cursor
		// instead of drifting.
		if (!locked) 
		{
			if (!dragging)
				transform.Translate (Direction * Time.deltaTime * VerticalVelocity,Space.World);
			
		}
				this.gameObject.GetComponentInChildren<TextMesh>().transform.position = this.gameObject.transform.position;
		((Component)this.gameObject.GetComponentInChildren<TextMesh>()).transform.rotation =  this.gameObject.transform.rotation;

		transform.LookAt (transform.position + ((Component)Camera.main).transform.rotation * Vector3.forward,((Component)Camera.main).transform.rotation * Vector3.up);

		if (Input.GetMouseButtonUp (0)) 
		{
			dragging = false;

			if(this.level.GetComponent<Level2ControllerMatematicas1>() != null)
			{
				if(this.gameObject.transform.childCount >0)
				{
					foreach (Transform t in this.gameObject.transform) 
					{
						if (t.name.StartsWith ("ColliderBall")) 
						{
							
							((Component)t).GetComponent<CollidersLevel2Matematicas1>().objmov = 0;
						}
					}
			
				}
			}

		// Floating only changes y, so a changed x means the ball was dragged and dropped away from
		// any basket, and it is sent back.
		if (!SobreBasket)
				{
					if (transform.position.x!=positionInitial.x)
					{
							FailMove ();
					}
					
				}
		}


		
		
		
		// The ball turns around only when it passes a bound while moving towards it, so it does
		// not flip again on the next frame while still outside.
		if (((this.gameObject.transform.position.y <= Ymin) && (Direction==Vector3.down)) || ((this.gameObject.transform.position.y >= Ymax) && (Direction==Vector3.up))) 
		{
			NewPosition ();
		}

		// Clamps the ball so it can never be dragged to the right of MaxXPoint.
		if (transform.position.x > MaxXPoint) 
		{
			transform.position = new Vector3 (MaxXPoint, transform.position.y, transform.position.z);
		}
		

	}

	/// <summary>
	/// Reverses the vertical direction, draws a new random speed and allows dragging again by
	/// clearing SoltandoBola.
	/// </summary>
	public void NewPosition()
	{
		
		if (Direction == Vector3.down) 
		{
			Direction = Vector3.up; 
		}
		else if (Direction == Vector3.up) 
		{
			Direction = Vector3.down; 
		}
		
		VerticalVelocity = 1 + Random.value * 3;
		SoltandoBola = false;
		
	}
	
	public void OnMouseDrag ()
	{
		// SoltandoBola blocks dragging after the ball was just pulled out of a basket or hit
		// another ball, until the next mouse press clears it.
		if (!locked && !SoltandoBola) 
		{	
			dragging = true;
			
			curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
			curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
			transform.position = curPosition;
		}
	}

	void OnMouseDown()
	{
		// SoltandoBola is cleared before the locked check below, which can set it again, so a
		// click on a locked ball ejects it and stops that same drag.
		if (SoltandoBola) 
			{	
				SoltandoBola = false;
			}
		

			screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
			
			offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

			audio.PlayOneShot (takeBallSound);
			animation.Play("CogerBola");

		
		// Marks every child "ColliderBall" as held (objmov 1), so other balls ignore crashes with
		// it.
		if (this.gameObject.transform.childCount >0) 
		{
			foreach (Transform t in this.gameObject.transform) 
			{
				if (t.name.StartsWith ("ColliderBall")) 
				{
					
					((Component)t).GetComponent<CollidersLevel2Matematicas1>().objmov = 1;
				}
			}
			
		}


		((SphereCollider)this.GetComponent("SphereCollider")).radius = 0.4f; 
			
		// Clicking a ball that is locked in a basket removes it: it goes home, and the level 2 or
		// level 5 controller is told a ball was taken out.
		if (locked) 
		{ 

				FailMove();
				SoltandoBola= true;
				locked = false;
				
				if(this.level.GetComponent<Level2ControllerMatematicas1>() != null)
				{
					this.level.GetComponent<Level2ControllerMatematicas1>().QuitarBola();
				}

				if(this.level.GetComponent<Level5ControllerMatematicas1>() != null)
				{
					this.level.GetComponent<Level5ControllerMatematicas1>().QuitarBola();
				}
				
		}
		
	}
	
	/// <summary>
	/// Runs on every physics step for each overlapping trigger, so SobreBasket follows whichever
	/// collider was reported last.
	/// </summary>
	void OnTriggerStay(Collider collisionInfo)//Colision 
	{
		if(collisionInfo.gameObject.tag == "Basket" )
		{
			SobreBasket = true;
			// Acts only once the ball is released over a basket and no basket is selected yet;
			// because basketSelected stays set, the level is notified only once.
			if(basketSelected == null && !dragging)
			{
			basketSelected = collisionInfo.gameObject;

			
				if (level.GetComponent<Level1ControllerMatematicas1>() != null) 
				{
					level.GetComponent<Level1ControllerMatematicas1> ().BallInBasket (this.gameObject, collisionInfo.gameObject);
				}
			
				// controllvl2 blocks repeat level 2 notifications for 0.3 s.
				if (level.GetComponent<Level2ControllerMatematicas1>() != null && !controllvl2) 
				{
					controllvl2 = true;
					level.GetComponent<Level2ControllerMatematicas1> ().BallInBasket (this.gameObject, collisionInfo.gameObject);
					StartCoroutine(ActivateCrtllvl2(0.3f));
				}

				if (level.GetComponent<Level3NuevoControllerMatematicas1>() != null) 
				{
					level.GetComponent<Level3NuevoControllerMatematicas1> ().BallInBasket (this.gameObject, collisionInfo.gameObject);
				}
	
				if (level.GetComponent<Level3ControllerMatematicas1>() != null) 
				{
					level.GetComponent<Level3ControllerMatematicas1> ().BallInBasket (this.gameObject, collisionInfo.gameObject);
				}
				if (level.GetComponent<Level4ControllerMatematicas1>() != null) 
				{
					level.GetComponent<Level4ControllerMatematicas1> ().BallInBasket (this.gameObject, collisionInfo.gameObject);
				}
				if (level.GetComponent<Level5ControllerMatematicas1>() != null) 
				{
					// On level 5 a basket that already holds a ball does not accept a second one.
					if (basketSelected.GetComponent<BasketControllerMatematicas1>().ball == null){
					level.GetComponent<Level5ControllerMatematicas1> ().BallInBasket (this.gameObject, collisionInfo.gameObject);
					}
				}
			}
		}else{
			SobreBasket = false;
		}

		// Touching a bounce wall ends the drag and sends the ball back.
		if(collisionInfo.gameObject.tag == "MuroRebote" )
		{
			dragging = false;
			FailMove();
		}
		
	}
	
	void OnTriggerExit(Collider collisionInfo)
	{
		// Leaving the selected basket frees its slot and sends the ball home.
		if(collisionInfo.gameObject.tag == "Basket" && basketSelected != null)
		{
			basketSelected.GetComponent<BasketControllerMatematicas1> ().ball = null;
			basketSelected = null;
			FailMove ();
			
		}


	}
	
	public void Reset()
	{
				NewPosition ();
				this.gameObject.GetComponentInChildren<TextMesh> ().text = ballValue.ToString();
				puntuable = true;
				dragging = false;
				locked = false;
				basketSelected=null;
	}

	/// <summary>
	/// Clears the basket's hold on the ball, resets it to the start point and restores the larger
	/// 0.8 collider used when not held.
	/// </summary>
	public void FailMove()
	{
		if(basketSelected!=null)
			basketSelected.GetComponent<BasketControllerMatematicas1> ().ball = null;
		transform.position = positionInitial;
		animation.Play ("Ball NewMatematicas1");
		puntuable = true;
		locked = false;
		((SphereCollider)this.GetComponent("SphereCollider")).radius = 0.8f;

		this.audio.PlayOneShot (this.leaveBallSound);

		// basketSelected is cleared one second later, so OnTriggerStay cannot select a basket
		// again during that second.
		StartCoroutine(QuitaBasketSelected(1.0f));
		
		
	}
	
	/// <summary>
	/// Esta Corutina es usada para que cuando la bola salga de la basket donde esta, el basketselected se pone en null
	/// </summary>
	/// <returns>The basket selected.</returns>
	/// <param name="sec">Sec.</param>
	IEnumerator QuitaBasketSelected(float sec)
	{
		yield return new WaitForSeconds(sec);
		
			basketSelected=null;
		
	}

	void BackToPositionInitial(float sec)
	{
		
		StartCoroutine(WaitForBackPosition(sec));
	}


	IEnumerator WaitForBackPosition(float sec)
	{	

		yield return new WaitForSeconds(sec);

		// Vector3.Lerp clamps t to 1, so a ball that is free places itself exactly at
		// positionInitial.
		if (!this.dragging && this.basketSelected == null && !this.locked)
		{
		
		this.gameObject.transform.position = Vector3.Lerp(this.gameObject.transform.position, this.positionInitial, 10);
		basketSelected = null;
		locked = false;
		}

	}
	/// <summary>
	/// Re-enables level 2 notifications from OnTriggerStay after the delay.
	/// </summary>
	IEnumerator ActivateCrtllvl2(float sec)
	{
		yield return new WaitForSeconds(sec);
		this.controllvl2= false;
	}

}
