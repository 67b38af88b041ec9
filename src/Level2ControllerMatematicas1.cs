/*
 * Runs a math level with three balls and three baskets whose hidden values copy the ball values of
 * a random entry from JugadasLevel2Matematicas1.moves. Start places the balls on markers, hangs
 * the baskets on the circle at fixed offsets and registers the sounds. Update keeps isReady true
 * only while the circle sits exactly at CirclePosition. BallInBasket checks each drop against the
 * basket value: a match locks the ball into the basket, and a mismatch costs a heart.
 * rightPositionBall and the balls' locked flags track progress; once every ball is locked,
 * NextMoving rebuilds balls and baskets for a new round.
 */
using UnityEngine;
using System.Collections;

public class Level2ControllerMatematicas1 : LevelController
{
	public AudioManager AudioManager;
	
	public GameObject templateBall;

	public GameObject progressBar;

	/// <summary>
	/// One basket per ball slot; the array is shared with every ball.
	/// </summary>
	public GameObject[] baskets;
	public GameObject[] balls;
	public GameObject[] markersBall;
	public GameObject[] markersBasket;
	public GameObject basketTemplate;
	public int valueMin = 10;
	public int valueMax = 50;
	public int initialBall = 3;
	private GUI restartButtom;
	public GameObject circle;

	public Sprite textureCircle;

	public bool hasHitPosition;

	public AudioClip hitSound;
	public AudioClip failSound;
	public AudioClip placedSound;
	
	public AudioClip gameMusic;

	public GameObject hitParticle;
	public GameObject failParticle;

	public int rightPositionBall; //contador para cuando las tres pelotas estan en la canasta
	public AudioClip putBallSound;

	public GameObject moves;

	/// <summary>
	/// Spawn position per ball slot, used by BallsCrash; sized for three, the default of
	/// initialBall.
	/// </summary>
	Vector3[] InitPos = new Vector3[3]; //posiciones iniciales de las bolas
	

	/// <summary>
	/// Settled world position of the circle; compared exactly in Update.
	/// </summary>
	private Vector3 CirclePosition;

	public GameObject GEHeartController;

	private GameObject GEInstantiateHeartController;

	/// <summary>
	/// Written by Update every frame; BallInBasket ignores drops while it is false.
	/// </summary>
	public bool isReady = true;
	
	public override void Start()
	{
		base.Start();
		startGame = true;

		PuntuacionGameObject.transform.localScale = new Vector3 (0.2657775f, 0.2657775f, 0);

		//Instanciacion de la Barra de Progreso
		progressBar = (GameObject)Instantiate (progressBar);
		
		progressBar.GetComponent<ProgressBarControllerMatematicas1> ().secTimer = timeGame;
		progressBar.GetComponent<ProgressBarControllerMatematicas1> ().barTime.animation.Play ( timeGame.ToString()+"Matematicas1");
		
		
		
		
		
		//Instanciar circulo
		circle = (GameObject)Instantiate (circle);
		circle.GetComponent<SpriteRenderer> ().sprite = textureCircle;
		

		
		moves = (GameObject)Instantiate (moves);		


		GEInstantiateHeartController    = (GameObject)Instantiate (GEHeartController);
		GEInstantiateHeartController.transform.parent = gameObject.transform;
        GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;

		// One random round; its ball values feed both the balls and the baskets.
		move = Random.Range(0,JugadasLevel2Matematicas1.moves.Count);
		balls = new GameObject[initialBall];
		baskets = new GameObject[initialBall];

		markersBall = RandomArray (markersBall);

		for (int i=0; i<initialBall; i++)
		{				
			balls [i] = (GameObject)Instantiate (templateBall, markersBall[i].transform.position, Quaternion.identity);	
			// Baskets start at markersBasket but are moved onto the circle further down.
			baskets [i] = (GameObject)Instantiate (basketTemplate, markersBasket[i].transform.position, Quaternion.identity);
			balls [i].GetComponent<BallControllerMatematicas1> ().baskets = baskets;
			balls [i].GetComponent<BallControllerMatematicas1>().level = gameObject;
			balls [i].GetComponent<BallControllerMatematicas1> ().ballValue = JugadasLevel2Matematicas1.moves [move].balls [i];
			
			//setea el valor de la canasta
			baskets [i].GetComponent<BasketControllerMatematicas1> ().setValue (JugadasLevel2Matematicas1.moves [move].balls[i]);
			
			// Hides the basket's number; Update in this level never shows it again.
			baskets [i].GetComponent<BasketControllerMatematicas1>().SetShowValue(false);
			// The name holds the slot index that BallsCrash parses from the fifth character on.
			balls[i].name = "Ball"+i;
			
			InitPos[i] = balls[i].transform.position;
			
			// Adds the trigger child after half a second; see AddSon.
			StartCoroutine(AddSon(0.5f,i));
		}

		
		// Finds, among objects tagged Circulo, the one with the instantiated circle's ID, so the
		// baskets go on this level's circle.
		GameObject circ = new GameObject();
		int idCirc = circle.GetInstanceID ();
		GameObject[] cir = GameObject.FindGameObjectsWithTag ("Circulo");
		
		for (int j =0; j < cir.Length; j++) {
			if(cir[j].GetInstanceID() == idCirc)
			{
				circ = cir[j];
			}
			
		}

		// Offset along the circle's local x for each basket.
		float _pos = 0;

		for (int i=0; i<baskets.Length; i++)
		{
			baskets[i].transform.parent = circ.transform;
			
			// Slot 0 goes to -3.3, slot 1 to the centre and slot 2 to 3.3; any further slot keeps
			// the last offset, since _pos is not reset.
			switch (i)
			{
			case 0:
				_pos = -3.3f;
				break;
			case 1:
				_pos = 0;
				break;
			case 2:
				_pos = 3.3f;
				break;
			}
			
			baskets[i].transform.localPosition = new Vector3 (_pos,0,0);
			
			SphereCollider sFabData;
			sFabData = baskets[i].transform.GetComponent<SphereCollider> ();
			// The basket template must carry a SphereCollider; its radius is shrunk to 0.1.
			sFabData.radius = 0.1f;
		}
		
		
		//Audio
		this.AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
		this.AudioManager.AddFX("Fail", this.failSound, 1.0f);
		this.AudioManager.AddFX("Hit", this.hitSound, 1.0f);
		
		this.AudioManager.AddFX("Colocada", this.placedSound, 1.0f);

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
			isReady = true;
			
			
		}
		else
		{
			isReady = false;
			
			
		}
		
		
		
		
		
	}
	
	
	/// <summary>
	/// Waits sec seconds, then gives the ball in slot i a child trigger sphere with a
	/// CollidersLevel2Matematicas1 component linked back through lvl2. balls[i] is read after the
	/// wait, so the collider lands on whichever ball fills the slot then.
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
		ballson.GetComponent<CollidersLevel2Matematicas1>().lvl2 = this;
		
	}
	
	
	
	/// <summary>
	/// Starts a new round once all balls are locked. It plays Hit while exerciseNow is below
	/// exercise, runs the circle animation, draws a new move, swaps two markers and clears the
	/// counter. Every ball and basket is then destroyed and recreated with the new values, the
	/// baskets are placed on the circle as in Start, and NextExercise(true) advances the exercise.
	/// </summary>
	private void NextMoving()
	{
	
		if (exerciseNow < exercise)
		{
			this.AudioManager.PlayFX ("Hit");
		}

		circle.animation.Play ("CircleMatematicas1");

		move = Random.Range(0,JugadasLevel2Matematicas1.moves.Count);

		
		markersBall = RandomArray (markersBall);

		rightPositionBall =0;

		for (int i=0; i<initialBall; i++)
		{	
			Destroy(balls[i]);
			
			balls [i] = (GameObject)Instantiate (templateBall, markersBall[i].transform.position, Quaternion.identity);	
			balls [i].GetComponent<BallControllerMatematicas1> ().ballValue = JugadasLevel2Matematicas1.moves [move].balls[i];
			balls [i].GetComponent<BallControllerMatematicas1> ().baskets = baskets;
			balls [i].GetComponent<BallControllerMatematicas1> ().level = gameObject;

			Destroy(baskets[i]);
			// Reads the old basket's position after Destroy; Unity destroys at the end of the
			// frame, so the particle appears where that basket was.
			Instantiate (hitParticle, baskets[i].transform.position, Quaternion.identity);
			// New baskets start at the markers and are parented to the circle in the loop below.
			baskets[i] = (GameObject)Instantiate (basketTemplate, markersBasket[i].transform.position, Quaternion.identity);
			baskets[i].GetComponent<BasketControllerMatematicas1> ().setValue (JugadasLevel2Matematicas1.moves [move].balls[i]);
			
			baskets[i].GetComponent<BasketControllerMatematicas1>().SetShowValue(false);
			balls[i].name = "Ball"+i;
			InitPos[i] = balls[i].transform.position;
			StartCoroutine(AddSon(0.5f,i));
		}
		
		GameObject circ = new GameObject();
		int idCirc = circle.GetInstanceID ();
		GameObject[] cir = GameObject.FindGameObjectsWithTag ("Circulo");
		
		for (int j =0; j < cir.Length; j++) {
			if(cir[j].GetInstanceID() == idCirc)
			{
				circ = cir[j];
			}
			
		}

		// Same layout as in Start: -3.3, 0 and 3.3 along the circle's local x.
		float _pos = 0;


		for (int i=0; i<baskets.Length; i++)
		{
			baskets[i].transform.parent = circ.transform;
			
			switch (i)
			{
			case 0:
				_pos = -3.3f;
				break;
			case 1:
				_pos = 0;
				break;
			case 2:
				_pos = 3.3f;
				break;
			}
			
			baskets[i].transform.localPosition = new Vector3 (_pos,0,0);
			

			SphereCollider sFabData;
			sFabData = baskets[i].transform.GetComponent<SphereCollider> ();
			sFabData.radius = 0.1f;
		}
		NextExercise (true);


		
	}
	
	/// <summary>
	/// Entry point for a drop. Drops are ignored while waitToFinish is set or isReady is false;
	/// otherwise the put-ball sound plays on this object's AudioSource whether the values match or
	/// not.
	/// </summary>
	public void BallInBasket(GameObject putBall, GameObject putBasket)
	{
		
		
		
		//Primero checar que el circulo este en posicion
		if (waitToFinish == false && isReady == true)
		{
			audio.PlayOneShot(putBallSound);
			
			
			if(putBall.GetComponent<BallControllerMatematicas1>().ballValue == putBasket.GetComponent<BasketControllerMatematicas1>().getValue())
				RightPositionCustom(putBall, putBasket);
			else
				FailExerciseCustom(putBall, putBasket);
		}
	}

	/// <summary>
	/// Lowers the placed-ball counter by one, the inverse of the increment in RightPositionCustom.
	/// </summary>
	public void QuitarBola()
	{
		rightPositionBall--;
	}

	/// <summary>
	/// Handles a correct drop: counts it, locks the ball, makes its rigidbody kinematic so physics
	/// no longer moves it, and snaps it onto the basket before calling the base RightPosition.
	/// NextMoving starts only when no ball in balls is still unlocked; with two of three locked,
	/// nothing more happens. Both arguments are dereferenced, so the null defaults cannot be used.
	/// </summary>
	public void RightPositionCustom(GameObject ballRight = null, GameObject basketRight = null)
	{


	
		rightPositionBall++;
		
		ballRight.GetComponent<BallControllerMatematicas1>().locked = true;

		ballRight.rigidbody.isKinematic = true;
		
		ballRight.transform.position = basketRight.transform.position;
		
		RightPosition (null);
		
		
		bool nmoving = true;

		for (int i=0; i<balls.Length; i++)
		{
			if(balls[i].GetComponent<BallControllerMatematicas1>().locked == false)
				nmoving = false;
		}


		if (nmoving == true) {
				
				NextMoving ();
		}

		
		progressBar.GetComponent<ProgressBarControllerMatematicas1> ().health = exerciseNow;
	}
	
	/// <summary>
	/// Handles a wrong drop: the base FailExercise, one heart removed, a fail particle at the
	/// basket, FailMove on the ball and the bar updated.
	/// </summary>
	public void FailExerciseCustom(GameObject putBall, GameObject putBasket)
	{
		FailExercise (null);

		GEInstantiateHeartController.GetComponent<HeartsController> ().RemoveLive ();

		Instantiate (failParticle, putBasket.transform.position, Quaternion.identity);
		
		putBall.GetComponent<BallControllerMatematicas1> ().FailMove ();
		
		progressBar.GetComponent<ProgressBarControllerMatematicas1> ().health = exerciseNow;
	}

	

	
	//Accion de Desintegración
	public void BallsCrash(GameObject go)
	{
		// Shrinks the given ball to zero over 0.2 seconds, spawns a fail particle at the ball of
		// the same slot, returns that ball to InitPos, plays the ball animation and removes a
		// heart.
		LeanTween.scale (go ,Vector3.zero, 0.2f);
		
		
		// Slot from the name: "Ball0".Substring(4) is "0", giving 0.
		int auxi= System.Convert.ToInt32(go.name.Substring(4));
		
		Instantiate (failParticle, balls[auxi].transform.position, Quaternion.identity);
		
		balls [auxi].transform.position = InitPos [auxi];
		
		go.animation.Play ("Ball NewMatematicas1");
		
		GEInstantiateHeartController.GetComponent<HeartsController> ().RemoveLive ();
	}
	
	
	/// <summary>
	/// Describes the current round through the ToString of the chosen move.
	/// </summary>
	public override string getPlayDescription()
	{
		return JugadasLevel2Matematicas1.moves[move].ToString();
	}

	
	
	/// <summary>
	/// Restarts the timer from now: with Time.time at 30 and timeGame at 90, timeExercise and
	/// timeLeft both become 120. The music is then restarted.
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
	/// Destroys the progress bar, audio manager, circle, moves, hearts, balls and baskets, then
	/// calls the base ExitGame; Destroy is deferred to the end of the frame, so the later lines
	/// still run.
	/// </summary>
	public override void ExitGame()
	{
		progressBar.GetComponent<ProgressBarControllerMatematicas1> ().SelfDestroy ();

		this.AudioManager.Destroy ();

		Destroy(this.gameObject);
		Destroy (this.circle);
		Destroy (this.moves);
		Destroy (GEInstantiateHeartController);
		foreach(GameObject ball in balls)
			Destroy(ball);
		
		foreach(GameObject basket in baskets)
			Destroy(basket);
		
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
