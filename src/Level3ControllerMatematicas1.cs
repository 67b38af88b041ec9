/*
 * Runs a two-basket arithmetic round. The player drops numbered balls into a left basket and a
 * right basket. Once both baskets are filled, the pair is checked against a target total from
 * JugadasLevel3Matematicas1.moves: by addition when tipo is 0 and by subtraction when tipo is 1.
 * Start spawns the progress bar, hearts, circle, baskets and balls. BallInBasket waits for the
 * circle to be at rest and then hands off to ColocarBola. A correct pair scores through
 * RightPosition and NextMoving, which flips tipo and rebuilds the balls; a wrong pair costs a
 * heart through FailExerciseCustom.
 */
using UnityEngine;
using System.Collections;

public class Level3ControllerMatematicas1 : LevelController 
{
	public GameObject templateBall;
	public GameObject progressBar;
	public GameObject[] baskets;	
	public GameObject[] balls;
	public GameObject[] markersBall;
	public GameObject[] markersBasket;
	public GameObject basketTemplate;
	private GUI restartButtom;
	public GameObject circle;
	public Sprite textureCircle;
	public GameObject moves;    
	public int initialBall = 3;
	public int valueMin = 10;
	public int valueMax = 50;
	private Time totalTime;
	private Time exercisteTime;      
	public bool hasHitPosition;
	public GameObject hitParticle;
	public GameObject failParticle;
	public int rightPositionBall;	
	public string description;
	public int inLevel = 0;
	public Animation[] CircleAnimation;
	public bool isReady = true;
	public GameObject muro;
	public GameObject valueLevel;
	public int tipo;
	
	public GameObject GEHeartController;
	private GameObject GEInstantiateHeartController;
	
	public bool fail;
	
	public AudioManager AudioManager;
	public AudioClip hitSound;
	public AudioClip rotateSound;
	public AudioClip placeSound;
	public AudioClip failSound;
	public AudioClip gameMusic;
	public AudioClip putBallSound;
    /// <summary>
    /// Spawn position of each ball, used by BallsCrash to send a ball back. The array is sized for
    /// three, so initialBall must not exceed 3.
    /// </summary>
    Vector3[] InitPos = new Vector3[3];

	/// <summary>
	/// Rest position of the circle. Update compares against it to set isReady, so a circle still
	/// moving blocks ball placement.
	/// </summary>
	private Vector3 CirclePosition;
	
	public override void Start ()
	{					
		base.Start();
		startGame = true;
		
		PuntuacionGameObject.transform.localScale = new Vector3(0.2657775f, 0.2657775f, 0.0f);
		
		// The prefab field is replaced by its live instance, so later calls such as ExitGame act
		// on the spawned bar.
		progressBar = Instantiate(progressBar) as GameObject;
		progressBar.GetComponent<ProgressBarControllerMatematicas1>().secTimer = timeGame;
		// The bar clip is looked up by a name built from timeGame; for example, a timeGame of 60
		// plays the clip 60Matematicas1. A clip must therefore exist for each time value used.
		progressBar.GetComponent<ProgressBarControllerMatematicas1>().barTime.animation.Play( timeGame.ToString() + "Matematicas1" );
		
		 
		GEInstantiateHeartController = Instantiate( GEHeartController) as GameObject;
		GEInstantiateHeartController.transform.parent = this.gameObject.transform;
		GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;
		
		circle = Instantiate (circle)as GameObject;
		circle.GetComponent<SpriteRenderer>().sprite = textureCircle; 
		
		balls = new GameObject[initialBall];
		// Exactly two baskets: index 0 is the left one and index 1 the right one. The order
		// matters for subtraction in ColocarBola.
		baskets = new GameObject[2];

		muro = Instantiate(muro) as GameObject;
        valueLevel = Instantiate(valueLevel) as GameObject;
		tipo = 0;

		moves = Instantiate (moves) as GameObject;      

        // Random.Range with ints excludes its upper bound, so move is always a valid index into
        // the list for the current tipo and inLevel.
        move = Random.Range(0, JugadasLevel3Matematicas1.moves[tipo][ inLevel ].Count);

		valueLevel.GetComponent<TextMesh>().text = JugadasLevel3Matematicas1.moves[ tipo ][ inLevel ][ move ].total.ToString();

		// Shuffles the spawn markers so the balls do not always appear in the same slots.
		markersBall = RandomArray(markersBall);
		
		for(int i = 0; i < baskets.Length; i++)
		{
			if(i == 0)
			{	
				baskets[i] = Instantiate (basketTemplate, new Vector3( -1.4f , 18.86f, 0),Quaternion.identity) as GameObject;	           		
			}						
			if(i == 1)
			{
				baskets[i] = Instantiate (basketTemplate, new Vector3( 0.71f , 18.86f, 0),Quaternion.identity) as GameObject;	
			}

			baskets[i].GetComponent<BasketControllerMatematicas1>().SetShowValue(false);
		}
		
		for(int i = 0; i < initialBall; i++)
		{				
			balls[i] = Instantiate(templateBall,   markersBall[i].transform.position, Quaternion.identity) as GameObject;    		
			balls[i].GetComponent<BallControllerMatematicas1>().radius = 1;
			balls[i].GetComponent<BallControllerMatematicas1>().baskets = baskets;
			balls[i].GetComponent<BallControllerMatematicas1>().level = this.gameObject;

			// Each ball's value comes from the chosen move, so every move in the data must hold at
			// least initialBall values.
			balls[i].GetComponent<BallControllerMatematicas1>().ballValue = JugadasLevel3Matematicas1.moves[ tipo ][ inLevel ][ move ].balls[i];
			
			balls[i].name = "Ball" + i;
			InitPos[i] = balls[i].transform.position;
			// The trigger collider is added half a second after spawning, through AddSon.
			StartCoroutine (AddSon(0.5f, i));
		}
	
		
		AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
		AudioManager.AddFX ("Fail",failSound,1.0f);
		AudioManager.AddFX ("Hit",hitSound,1.0f);
		AudioManager.AddFX ("Colocar",placeSound,1.0f);
		AudioManager.AddFX ("RotarRueda",rotateSound,1.0f);
		AudioManager.AddFX ("GolpeBola",putBallSound,1.0f);
		AudioManager.AddMusica(gameMusic);
		AudioManager.PlayMusica();
		CirclePosition = new Vector3(-0.3435269f,18.01392f,0);
    }

    // Update is called once per frame
    public override void Update()
    {
        // isReady is recomputed every frame from the circle's position; BallInBasket refuses
        // placements while it is false.
        if(circle.transform.position != CirclePosition)
            isReady = false;
        else isReady = true;
		for(int i = 0; i < baskets.Length; i++)
		{
			// Every frame, any ball currently sitting in a basket gets SobreBasket set to true.
			if(baskets[i].GetComponent<BasketControllerMatematicas1>().ball)
			{
				baskets[i].GetComponent<BasketControllerMatematicas1>().ball.GetComponent<BallControllerMatematicas1>().SobreBasket = true;
			}

		}
        base.Update();
    }

    /// <summary>
    /// After sec seconds, adds an empty child to balls[i] that carries a trigger SphereCollider and
    /// a CollidersLevel2Matematicas1 component pointing back at this level through lvl4. balls[i]
    /// is read only when the wait ends, so the child goes onto whichever ball holds that slot at
    /// that moment.
    /// </summary>
    IEnumerator AddSon(float sec, int i)
    {
        yield return new WaitForSeconds(sec);
        GameObject ballson = new GameObject();
		ballson.name = "ColliderBall" + i;
        ballson.transform.parent = balls[i].transform;
        ballson.AddComponent<SphereCollider>();
        ballson.GetComponent<SphereCollider>().isTrigger = true;
        ballson.transform.position = balls[i].transform.position;
        ballson.AddComponent("CollidersLevel2Matematicas1");
        ballson.GetComponent<CollidersLevel2Matematicas1>().lvl4 = this;
    }

    void NextMoving()
    {		
		// The hit sound plays only while exerciseNow is below exercise; the rotate sound plays
		// every time.
		if(exerciseNow < exercise )
			AudioManager.PlayFX ("Hit");
		
			AudioManager.PlayFX ("RotarRueda" );
			// tipo alternates between addition (0) and subtraction (1) each round, with a matching
			// circle animation for each.
			if ( tipo == 0 ) 
			{
						circle.animation.Play("Circle halfMatematicas1");
						tipo = 1;
			} else {
						circle.animation.Play("Circle half2Matematicas1");
						tipo = 0;
			}
        // Difficulty steps up when exerciseNow is 4 or 7, moving to the next inLevel list of
        // moves.
        if (exerciseNow == 4 || exerciseNow == 7 ) inLevel++;
        
        // The new move is drawn after tipo has flipped, so the total shown below belongs to the
        // next operation.
        move = Random.Range(0, JugadasLevel3Matematicas1.moves[ tipo ][ inLevel ].Count);
        
        markersBall = RandomArray(markersBall);

		valueLevel.GetComponent<TextMesh>().text = JugadasLevel3Matematicas1.moves[ tipo ][ inLevel ][ move ].total.ToString();
        
		// Clears both baskets so the next pair starts empty, with a hit particle on each.
		for(int i = 0; i < baskets.Length; i++)
		{      
			Instantiate( hitParticle, baskets[i].transform.position, Quaternion.identity );
			baskets[i].GetComponent<BasketControllerMatematicas1>().setValue(0);
			baskets[i].GetComponent<BasketControllerMatematicas1>().ball = null;
		}

		markersBall = RandomArray(markersBall);
		
		for(int i = 0; i < initialBall; i++)
		{      
			// Old balls are destroyed and replaced rather than reset, and each replacement gets a
			// fresh AddSon collider.
			Destroy(balls[i]);                      
			balls[i] = Instantiate(templateBall, markersBall[i].transform.position, Quaternion.identity) as GameObject;


			balls[i].GetComponent<BallControllerMatematicas1>().baskets = baskets;
			balls[i].GetComponent<BallControllerMatematicas1>().level = this.gameObject;

			balls[i].GetComponent<BallControllerMatematicas1>().ballValue = JugadasLevel3Matematicas1.moves[ tipo ][ inLevel ][ move ].balls[i];
			
			balls[i].name = "Ball" + i;
			InitPos[i] = balls[i].transform.position;
			StartCoroutine (AddSon(0.5f, i));
		}
		NextExercise(true);     
    }
    
    /// <summary>
    /// Tears down every object this level spawned, then lets the base class finish its exit.
    /// </summary>
    public override void ExitGame()
    {                             
		Destroy(GEInstantiateHeartController);
		progressBar.GetComponent<ProgressBarControllerMatematicas1>().SelfDestroy();
		AudioManager.Destroy();
        Destroy(this.gameObject);
        Destroy(circle);
        Destroy(moves);
        foreach (GameObject i in balls)        
            Destroy(i);
        foreach(GameObject i2 in baskets)        
            Destroy(i2);
        Destroy(valueLevel);      
		Destroy(muro);
		
        base.ExitGame();
    }

    /// <summary>
    /// Snaps putBall into putBasket, locks it and makes it kinematic so physics stops moving it,
    /// and records it as the basket's ball. Nothing is scored until both baskets hold a ball. Then
    /// tipo 0 adds the two values and tipo 1 subtracts right from left, and the result is compared
    /// with the move's total.
    /// </summary>
    public void ColocarBola(GameObject putBall, GameObject putBasket)
    {
		// While waitToFinish is set, placements are ignored entirely.
		if(waitToFinish == false){
			print ("3");
			putBall.GetComponent<BallControllerMatematicas1>().basketSelected = putBasket;                
			putBasket.GetComponent<BasketControllerMatematicas1>().setValue(putBall.GetComponent<BallControllerMatematicas1>().ballValue);
			putBasket.GetComponent<BasketControllerMatematicas1>().ball = putBall;                
			putBall.GetComponent<BallControllerMatematicas1>().locked = true;                
			putBall.rigidbody.isKinematic = true;
			putBall.transform.position = putBasket.transform.position;
			AudioManager.PlayFX( "Colocar" );
			if (baskets[0].GetComponent<BasketControllerMatematicas1>().ball != null && baskets[1].GetComponent<BasketControllerMatematicas1>().ball != null)
			{            
				int result = 0;
				
				print ("4");
				if( tipo == 0 )
				{
					print ("5");
					foreach(GameObject obj in baskets)
					{
						result += obj.GetComponent<BasketControllerMatematicas1>().ball.GetComponent<BallControllerMatematicas1>().ballValue;
					}
					
					// Example: values 20 and 15 against a total of 35 pass, in either basket
					// order.
					if(result == JugadasLevel3Matematicas1.moves[ tipo ][ inLevel ][ move ].total)
					{
						RightPosition ();
						NextMoving();
					}
					else           
					{
						FailExerciseCustom(putBall, putBasket);
					}
				} else {
					print ("6");
					// Order matters here: baskets[0] minus baskets[1]. With balls 30 and 12 and a
					// total of 18, the 30 must be in the left basket; the reverse gives -18 and
					// fails.
					result =  baskets[0].GetComponent<BasketControllerMatematicas1>().ball.GetComponent<BallControllerMatematicas1>().ballValue - 
						 baskets[1].GetComponent<BasketControllerMatematicas1>().ball.GetComponent<BallControllerMatematicas1>().ballValue;
						
					if(result == JugadasLevel3Matematicas1.moves[ tipo ][ inLevel ][ move ].total)
					{
						RightPosition ();
						NextMoving();
					}
					else           
					{
						FailExerciseCustom(putBall, putBasket);
					}
				}
			} 
			rightPositionBall = 0;
		}	
    }

    /// <summary>
    /// Entry point for a ball landing on a basket. The ball is accepted only when the circle is at
    /// rest and the basket is empty; otherwise the call does nothing.
    /// </summary>
    public void BallInBasket(GameObject putBall, GameObject putBasket)
    {
		if( isReady && putBasket.GetComponent<BasketControllerMatematicas1>().ball == null)
		{
			print ("2");
			ColocarBola( putBall, putBasket);
		}
    }

    /// <summary>
    /// A wrong pair costs one heart and reports the failure through FailExercise. It then sends
    /// every ball back via FailMove and resets both baskets with a fail particle on each.
    /// </summary>
    public void FailExerciseCustom(GameObject putBall, GameObject putBasket)
    {		             
		GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLive();
		FailExercise(null);
		AudioManager.PlayFX( "Fail" );
        foreach (GameObject i in balls)
        {
            i.GetComponent<BallControllerMatematicas1>().FailMove();            
        }
        foreach (GameObject i2 in baskets)
        {
            Instantiate( failParticle, i2.transform.position, Quaternion.identity );            
            i2.GetComponent<BasketControllerMatematicas1>().Reset();
        }        		
    }
	/// <summary>
	/// The ball index is parsed from go's name, so names must keep the Ball&lt;i&gt; form set at
	/// spawn; for example, Ball2 gives Substring(4) = 2. go shrinks to zero over 0.2 seconds,
	/// balls[i] returns to InitPos[i], and one heart is lost.
	/// </summary>
	public void BallsCrash(GameObject go)
	{
		LeanTween.scale(go,Vector3.zero,0.2f);
        int i = System.Convert.ToInt32(go.name.Substring(4));
        Instantiate(failParticle, balls[i].transform.position, Quaternion.identity);
        balls[i].transform.position = InitPos[i];
		go.animation.Play("Ball NewMatematicas1");
		GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLive();
	}
        
	public override string getPlayDescription(){
		// Describes the play from the same tipo, inLevel and move that set the displayed total.
		return JugadasLevel3Matematicas1.moves[tipo][inLevel][move].ToString();
	}

	/// <summary>
	/// Swaps two distinct entries in place and returns the same array. Random.Range(0, a.Length -
	/// 1) excludes its upper bound, so only indices 0 to Length-2 are drawn; with three markers it
	/// always swaps entries 0 and 1. The array needs at least three entries for the loop to find a
	/// second index.
	/// </summary>
	public virtual GameObject[] RandomArray( GameObject[] a )
	{
		GameObject t;
		int randomIndex =  Random.Range(0, a.Length - 1);
		int randomIndex2= randomIndex;
		while (randomIndex2 == randomIndex) 
		{
			randomIndex2 = Random.Range( 0, a.Length - 1 );
		}

		t = a [ randomIndex2 ];
		a [ randomIndex2 ] = a [ randomIndex ];
		a [ randomIndex ] = t;
		
		return a;
	}
}
