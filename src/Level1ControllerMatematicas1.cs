/*
 * Runs a math level with one basket and a set of balls. Start builds the progress bar, the circle
 * and the heart counter. It then takes a random entry from JugadasLevel1Matematicas1.moves, which
 * gives the ball values and the basket value, and hangs the basket on the circle. Update marks the
 * level ready, and shows the basket's value, only while the circle sits exactly at CirclePosition.
 * A ball dropped on the basket comes back through BallInBasket, which compares the ball value with
 * the basket value and calls RightPositionCustom or FailExerciseCustom. A right answer draws a new
 * move through NextMoving; a wrong one costs a heart and calls FailMove on the ball.
 */
using UnityEngine;
using System.Collections;

public class Level1ControllerMatematicas1 : LevelController
{
	public GameObject templateBall;
	public GameObject progressBar;
	/// <summary>
	/// Holds the single basket made in Start; the same array is handed to every ball.
	/// </summary>
	public GameObject [] baskets;
	public GameObject [] balls;
	/// <summary>
	/// Spawn points for the balls; only the first initialBall entries are used, after RandomArray
	/// has swapped two of them.
	/// </summary>
	public GameObject [] markersBall;
	public GameObject [] markersBasket;
	public GameObject basketTemplate;
	public int valueMin = 10;
	public int valueMax = 50;
	public int initialBall = 3;
	private GUI restartButtom;
	public GameObject circle;
	public Sprite textureCircle;
	public bool hasHitPosition;
	public GameObject hitParticle;
	public GameObject failParticle;
	public int rightPositionBall; //contador para cuando las tres pelotas estan en la canasta
	public GameObject moves;

	
	public bool isReady = true;

	public AudioManager AudioManager;
	public AudioClip hitSound;
	public AudioClip failSound;
	public AudioClip gameMusic;
	public AudioClip putBallSound;


	/// <summary>
	/// World position where the circle counts as settled; set at the end of Start and compared
	/// exactly in Update.
	/// </summary>
	private Vector3 CirclePosition;
	/// <summary>
	/// Spawn position of each ball, indexed like balls; BallsCrash moves a ball back here. Sized
	/// for three balls, the default of initialBall.
	/// </summary>
	private Vector3[] InitPos = new Vector3[3]; //posiciones iniciales de las bolas

	
	public GameObject GEHeartController;
	
	private GameObject GEInstantiateHeartController;
	public override void Start()
	{
		base.Start();
		startGame = true;

		PuntuacionGameObject.transform.localScale = new Vector3 (0.2657775f, 0.2657775f, 0);

		//Instanciacion de la Barra de Progreso
		progressBar = (GameObject)Instantiate (progressBar);
		
		// The bar's timer and its animation clip both follow timeGame; with timeGame 60 the clip
		// played is named "60Matematicas1".
		progressBar.GetComponent<ProgressBarControllerMatematicas1> ().secTimer = timeGame;
		progressBar.GetComponent<ProgressBarControllerMatematicas1> ().barTime.animation.Play ( timeGame.ToString()+"Matematicas1");
		
		
		
		
		
		//Instanciar circulo
		circle = (GameObject)Instantiate (circle);
		circle.GetComponent<SpriteRenderer> ().sprite = textureCircle;
	

		moves = (GameObject)Instantiate (moves);		
		GEInstantiateHeartController    = (GameObject)Instantiate (GEHeartController);
		GEInstantiateHeartController.transform.parent = gameObject.transform;
        GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;

		// Picks the round at random; the same index supplies the ball values and, further down,
		// the basket value.
		move = Random.Range(0,JugadasLevel1Matematicas1.moves.Count);
		balls = new GameObject[initialBall];

		//Esto una sola canasta
		baskets = new GameObject[1];
		baskets[0] = (GameObject)Instantiate (basketTemplate);

		// Swaps two spawn markers so the balls are not always placed in the same spots.
		markersBall = RandomArray (markersBall);

		for (int i=0; i<initialBall; i++)
		{				
			balls [i] = (GameObject)Instantiate (templateBall, markersBall[i].transform.position, Quaternion.identity);	
			balls [i].GetComponent<BallControllerMatematicas1> ().baskets = baskets;
			balls [i].GetComponent<BallControllerMatematicas1>().level = gameObject;
			balls [i].GetComponent<BallControllerMatematicas1> ().ballValue = JugadasLevel1Matematicas1.moves [move].balls[i];
			// The name carries the slot index that BallsCrash reads back from the fifth character
			// on.
			balls[i].name = "Ball"+i;
			InitPos[i] = balls[i].transform.position;

			// Adds the trigger child to this slot after a half-second delay; see AddSon.
			StartCoroutine(AddSon(0.5f,i));
		}
		
		baskets[0].GetComponent<BasketControllerMatematicas1> ().setValue (JugadasLevel1Matematicas1.moves [move].basket);

		//Busca el circulo
		GameObject circ = new GameObject();
		int idCirc = circle.GetInstanceID ();
		GameObject[] cir = GameObject.FindGameObjectsWithTag ("Circulo");
		
		for (int j =0; j < cir.Length; j++) {
			if(cir[j].GetInstanceID() == idCirc)
			{
				circ = cir[j];
			}
			
		}

		// Parenting to the circle makes the basket follow the circle's movement, and the zero
		// local position keeps it at the circle's centre.
		baskets[0].transform.parent = circ.transform;

		//Puesta en el circulo
		baskets[0].transform.localPosition = new Vector3(0,0,0);

		//Audio
		this.AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
		this.AudioManager.AddFX("Fail", this.failSound, 1.0f);
		this.AudioManager.AddFX("Hit", this.hitSound, 1.0f);

		this.AudioManager.AddFX("GolpeBola", this.putBallSound, 1.0f);

		this.AudioManager.AddMusica(this.gameMusic);
		
		this.AudioManager.PlayMusica();

		CirclePosition = new Vector3 (-0.3435269f, 18.01392f, 0f);
	}

	public override void Update()
	{
		base.Update();



		//Chequeo de posicion del circulo
		if(circle.transform.position == CirclePosition)
		{
			// The level is ready only when the circle rests exactly on CirclePosition; any other
			// position hides the value and makes BallInBasket ignore drops.
			isReady = true;

			//Ponemos el valor
			baskets[0].gameObject.GetComponent<BasketControllerMatematicas1>().textValue.renderer.enabled = true;

		}
		else
		{
			isReady = false;

			//QUitamos el valor
			baskets[0].gameObject.GetComponent<BasketControllerMatematicas1>().textValue.renderer.enabled = false;

		}






	}


	/// <summary>
	/// Waits sec seconds, then gives the ball in slot i a child trigger sphere with a
	/// CollidersLevel2Matematicas1 component linked back to this level through lvl1. balls[i] is
	/// read after the wait, so the collider goes on whichever ball holds the slot at that moment.
	/// </summary>
	IEnumerator AddSon(float sec, int i){
				
				//create a seconds to wait
				yield return new WaitForSeconds( sec );
		
		GameObject ballson = new GameObject ();
		ballson.name = "ColliderBall" + i;
		ballson.transform.parent = balls[i].transform;
		ballson.AddComponent<SphereCollider> ();
		ballson.GetComponent<SphereCollider> ().isTrigger = true;
		ballson.transform.position = balls [i].transform.position;
		ballson.AddComponent ("CollidersLevel2Matematicas1");
		ballson.GetComponent<CollidersLevel2Matematicas1>().lvl1 = this;
		
	}


	/// <summary>
	/// Entry point for a drop on the basket. Drops are ignored while waitToFinish is set or isReady
	/// is false; otherwise the ball records the basket and the value comparison decides between
	/// success and failure.
	/// </summary>
	public void BallInBasket(GameObject putBall, GameObject putBasket)
	{

		//Primero checar que el circulo este en posicion
		if (waitToFinish == false  && isReady == true)
		{
		putBall.GetComponent<BallControllerMatematicas1>().basketSelected = putBasket;

		if(putBall.GetComponent<BallControllerMatematicas1>().ballValue == putBasket.GetComponent<BasketControllerMatematicas1>().getValue())
			RightPositionCustom(putBall, putBasket);
		else
			FailExerciseCustom(putBall, putBasket);
		}
	}

	/// <summary>
	/// Starts the next round: draws a new move, swaps two markers, destroys and recreates every
	/// ball with the new values, calls Reset on each, gives the basket its new value and then calls
	/// NextExercise(true).
	/// </summary>
	private void NextMoving()
	{
		move = Random.Range(0,JugadasLevel1Matematicas1.moves.Count);

		markersBall = RandomArray (markersBall);

		for (int i=0; i<initialBall; i++)
		{	
			Destroy(balls[i]);
			
			balls [i] = (GameObject)Instantiate (templateBall, markersBall[i].transform.position, Quaternion.identity);	
			balls [i].GetComponent<BallControllerMatematicas1> ().ballValue = JugadasLevel1Matematicas1.moves [move].balls[i];
			balls [i].GetComponent<BallControllerMatematicas1> ().baskets = baskets;
			balls [i].GetComponent<BallControllerMatematicas1> ().level = gameObject;
			balls [i].GetComponent<BallControllerMatematicas1> ().Reset ();
			balls[i].name = "Ball"+i;
			InitPos[i] = balls[i].transform.position;

			StartCoroutine(AddSon(0.5f,i));
		}

		baskets[0].GetComponent<BasketControllerMatematicas1> ().setValue (JugadasLevel1Matematicas1.moves [move].basket);

		NextExercise (true);

	}

	//Accion de Desintegración
	public void BallsCrash(GameObject go)
	{
		// Shrinks the given ball to nothing over 0.2 seconds, spawns a fail particle at the ball
		// in the same slot, returns that ball to its spawn position, plays the ball animation and
		// removes a heart.
		LeanTween.scale (go ,Vector3.zero, 0.2f);


		// Slot index from the name: "Ball2".Substring(4) is "2", which converts to 2.
		int auxi= System.Convert.ToInt32(go.name.Substring(4));

		Instantiate (failParticle, balls[auxi].transform.position, Quaternion.identity);

		balls [auxi].transform.position = InitPos [auxi];

		go.animation.Play ("Ball NewMatematicas1");
	
		GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLive();
	}

	/// <summary>
	/// Handles a correct drop: circle animation and hit particle at the basket, the Hit sound only
	/// while exerciseNow is below exercise, then the base RightPosition, a fresh round through
	/// NextMoving and the bar set to exerciseNow. basketRight is dereferenced, so it must be passed
	/// despite the null default.
	/// </summary>
	public void RightPositionCustom(GameObject ballRight = null, GameObject basketRight = null)
	{
		circle.animation.Play ("CircleMatematicas1");

		Instantiate (hitParticle, basketRight.transform.position, Quaternion.identity);

		//Sonido hit

		if (exerciseNow < exercise) 
		{
			this.AudioManager.PlayFX ("Hit");
		}
	
	

		this.AudioManager.PlayFX ("GolpeBola");




		RightPosition (null);

		NextMoving ();

		progressBar.GetComponent<ProgressBarControllerMatematicas1> ().health = exerciseNow;
	}

	/// <summary>
	/// Handles a wrong drop: fail sound, one heart removed, the base FailExercise, a fail particle
	/// at the basket and FailMove on the ball, then the bar updated.
	/// </summary>
	public void FailExerciseCustom(GameObject putBall, GameObject putBasket)
	{
		this.AudioManager.PlayFX ("Fail");

		GEInstantiateHeartController.GetComponent<HeartsController> ().RemoveLive ();

		FailExercise (null);
		
		Instantiate (failParticle, putBasket.transform.position, Quaternion.identity);
		
		putBall.GetComponent<BallControllerMatematicas1> ().FailMove ();

		progressBar.GetComponent<ProgressBarControllerMatematicas1> ().health = exerciseNow;
	}

	/// <summary>
	/// Describes the current round through the ToString of the chosen move.
	/// </summary>
	public override string getPlayDescription()
	{
		return JugadasLevel1Matematicas1.moves[move].ToString();
	}

	/// <summary>
	/// Restarts the timer from now: with Time.time at 12 and timeGame at 60, timeExercise and
	/// timeLeft both become 72. The music is stopped and started again.
	/// </summary>
	public virtual void ResetGame()
	{
		finished = false;
		exerciseNow = 0;
		timeToHitExercise = 0;
		timeExercise = Time.time + timeGame;
		timeLeft = timeExercise;
		
		this.AudioManager.StopMusica ();
		this.AudioManager.PlayMusica ();
	}


	/// <summary>
	/// Tears down every object the level created, then lets the base class finish. Unity's Destroy
	/// takes effect at the end of the frame, so the fields stay usable after
	/// Destroy(this.gameObject).
	/// </summary>
	public override void ExitGame()
	{
		progressBar.GetComponent<ProgressBarControllerMatematicas1> ().SelfDestroy ();

		this.AudioManager.Destroy ();

		Destroy(this.gameObject);
		Destroy (this.circle);
		Destroy (this.moves);
		foreach(GameObject ball in balls)
			Destroy(ball);
		
		foreach(GameObject basket in baskets)
			Destroy(basket);

		Destroy (GEInstantiateHeartController);		

		base.ExitGame();
	}

	/// <summary>
	/// Swaps the entries at two different random indices in place and returns the same array; the
	/// loop needs at least two entries to find a second index.
	/// </summary>
	public GameObject[] RandomArray(GameObject[] a)
	{
		GameObject temp;
		int pos1 = Random.Range (0, a.Length);
		int pos2 = pos1;
		
		while (pos2 == pos1)
		{
			pos2 = Random.Range (0, a.Length);
		}
		temp = a [pos2];
		a [pos2] = a [pos1];
		a [pos1] = temp;
		return a;
	}




}
