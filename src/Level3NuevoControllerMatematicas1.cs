/*
 * Runs a one-basket arithmetic round. ObtenerOperacion builds an addition or subtraction whose
 * answer is Soluciones[0], shows it on valueLevel, and spreads that answer plus two nearby decoys
 * over three balls. Start and NextMoving both put the basket on the circle and the balls at the
 * markers. BallInBasket accepts a ball only while the circle is at rest and scores it by comparing
 * its value with Soluciones[0]. A hit goes through RightPositionCustom, which advances via
 * NextMoving and flips tipo; a miss costs a heart through FailExerciseCustom, and both set the
 * progress bar health from exerciseNow.
 */
using UnityEngine;
using System.Collections;

public class Level3NuevoControllerMatematicas1 : LevelController
{
    public GameObject templateBall;
    public GameObject progressBar;
    public GameObject[] baskets;
    public GameObject[] balls;
    public GameObject[] markersBall;
    public GameObject[] markersBasket;
    public GameObject basketTemplate;
    GUI restartButtom;
    public GameObject circle;
    public Sprite textureCircle;
    public int initialBall = 3;
    public int valueMin = 10;
    public int valueMax = 50;
    public bool hasHitPosition;
    public GameObject hitParticle;
    public GameObject failParticle;
    public int rightPositionBall;
    
    public GameObject moves;
    public AudioManager AudioManager;
    public AudioClip hitSound;
    public AudioClip failSound;
    /// <summary>
    /// Difficulty band read by ObtenerOperacion; it starts at 1, the smallest answer range.
    /// </summary>
    public int inLevel = 1;
    public AudioClip gameMusic;
    public Animation[] CircleAnimation;
    public bool isReady = true;   
    public GameObject valueLevel;
    public int tipo;
    /// <summary>
    /// Val1 and Val2 hold the two operands of the operation currently shown.
    /// </summary>
    public int Val1;
    public int Val2;
    /// <summary>
    /// Index 0 holds the correct answer and indices 1 and 2 hold decoys; ObtenerOperacion fills all
    /// three.
    /// </summary>
    public int[] Soluciones;
    public int Solucion;
    public int SolucionFalsa1;
    public int SolucionFalsa2;

    private Vector3 CirclePosition;

    public GameObject GEHeartController;
    private GameObject GEInstantiateHeartController;
    /// <summary>
    /// Spawn position of each ball, used by BallsCrash. The array is sized for three, so
    /// initialBall must not exceed 3.
    /// </summary>
    Vector3[] InitPos = new Vector3[3];

    public override void Start()
    {
        base.Start();
        startGame = true;
        PuntuacionGameObject.transform.localScale = new Vector3(0.2657775f, 0.2657775f, 0.0f);
        progressBar = Instantiate(progressBar) as GameObject;
        progressBar.GetComponent<ProgressBarControllerMatematicas1>().secTimer = timeGame;
        progressBar.GetComponent<ProgressBarControllerMatematicas1>().barTime.animation.Play(timeGame.ToString() + "Matematicas1");

        //Instanciar Circulo:
        circle = Instantiate(circle) as GameObject;
        circle.GetComponent<SpriteRenderer>().sprite = textureCircle; 

        //Instanciación Recompensa
        moves = Instantiate(moves) as GameObject;

        GEInstantiateHeartController = Instantiate(GEHeartController) as GameObject;
        GEInstantiateHeartController.transform.parent = this.gameObject.transform;
        GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;

        //Array de tres balls
        balls = new GameObject[initialBall];

        //Array de una basket
        baskets = new GameObject[1];

        // Must exist before ObtenerOperacion runs below, since that method writes into it.
        Soluciones = new int[initialBall];

        valueLevel = Instantiate(valueLevel) as GameObject;

        tipo = 0;

        // move indexes the shared move table only for getPlayDescription; the operation on screen
        // comes from ObtenerOperacion.
        move = Random.Range(0, JugadasLevel3Matematicas1.moves[tipo][inLevel].Count);

        valueLevel.GetComponent<TextMesh>().text = ObtenerOperacion();
		
        // Markers are shuffled only here; NextMoving reuses this order.
        markersBall = RandomArray(markersBall);
		
        baskets[0] = Instantiate(basketTemplate, markersBasket[0].transform.position, Quaternion.identity) as GameObject;
            baskets[0].GetComponent<BasketControllerMatematicas1>().SetShowValue(false);
			// The basket stores the correct answer but keeps it hidden.
			baskets[0].GetComponent<BasketControllerMatematicas1>().setValue(Soluciones[0]);
			// Parenting basket and text to the circle makes them turn with it.
			baskets[0].transform.parent = circle.transform;
			valueLevel.transform.parent = circle.transform;

        valueLevel.transform.localPosition = new Vector3(-0.04953139f, 2.255123f, 0);

        // randSolution is 0 to 2, or 3 only if Random.value is exactly 1. The % 3 below keeps any
        // of these a valid index.
        int randSolution = (int)(Random.value * 3);
        for (int i = 0; i < initialBall; i++)
        {

            balls[i] = Instantiate(templateBall, markersBall[i].transform.position, Quaternion.identity) as GameObject;
            balls[i].GetComponent<BallControllerMatematicas1>().radius = 1;
            balls[i].GetComponent<BallControllerMatematicas1>().baskets = baskets;
            balls[i].GetComponent<BallControllerMatematicas1>().level = this.gameObject;
            // Rotates the answers across the balls: with randSolution 2 the balls get Soluciones
            // 2, 0 and 1, so the correct answer lands in a random slot.
            balls[i].GetComponent<BallControllerMatematicas1>().ballValue = Soluciones[(randSolution + i) % 3];
            balls[i].name = "Ball" + i;
            InitPos[i] = balls[i].transform.position;
            StartCoroutine(AddSon(0.5f, i));


        }
        AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
        AudioManager.AddFX("Fail", failSound, 1.0f);
        AudioManager.AddFX("Hit", hitSound, 1.0f);
        AudioManager.AddMusica(gameMusic);
        AudioManager.PlayMusica();
        CirclePosition = new Vector3(-0.3435269f, 18.01392f, 0);
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        // isReady is recomputed every frame from the circle's position; BallInBasket refuses balls
        // while it is false.
        if (circle.transform.position != CirclePosition)
            isReady = false;
        else isReady = true;
        // The operation text is hidden while the circle animates, so new numbers appear only once
        // it stops.
        if (circle.animation.isPlaying)
            valueLevel.renderer.enabled = false;
        else valueLevel.renderer.enabled = true;
    }

    /// <summary>
    /// After sec seconds, adds an empty child to balls[i] with a trigger SphereCollider and a
    /// CollidersLevel2Matematicas1 component pointing back here through lvl3. balls[i] is read when
    /// the wait ends.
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
        ballson.GetComponent<CollidersLevel2Matematicas1>().lvl3 = this;
    }
    /// <summary>
    /// The answer range grows with inLevel: truncated products of Random.value with 15 at level 1,
    /// 25 at level 2 and 40 from level 3. Decoy 1 sits up to 9 below the answer, or above it if
    /// that would go negative, and decoy 2 sits up to 9 above it. The while loops redraw a decoy
    /// that equals the answer or the other decoy, checking one pair at a time.
    /// </summary>
    public string ObtenerOperacion()
{
        if (inLevel == 1 )
            Soluciones[0] = (int)(Random.value * 15);
        else if( inLevel == 2 )
            Soluciones[0] = (int)(Random.value * 25);
        else
        if (inLevel >= 3)
            Soluciones[0] = (int)(Random.value * 40);

        // Example: an answer of 7 and a draw of 9 gives -2, so decoy 1 is redrawn as 7 plus up to
        // 9, for instance 10.
        Soluciones[1] = Soluciones[0] - (int)(Random.value * 10);
        if (Soluciones[1] < 0)
            Soluciones[1] = Soluciones[0] + (int)(Random.value * 10);

        Soluciones[2] = Soluciones[0] + (int)(Random.value * 10);

        while (Soluciones[0] == Soluciones[1]) Soluciones[1] = Mathf.Abs(Soluciones[0] - (int)(Random.value * 10));
        while (Soluciones[0] == Soluciones[2]) Soluciones[2] = Soluciones[0] + (int)(Random.value * 10);
        while (Soluciones[1] == Soluciones[2]) Soluciones[2] = Soluciones[1] + (int)(Random.value * 10);

        // Val1 never exceeds the answer, so for addition Val2 = answer - Val1 is never negative.
        // Example with answer 12 and Val1 5: tipo 0 shows 5 + 7 and tipo 1 shows 17 - 5, both
        // equal to 12.
        Val1 = (int)(Random.value * Soluciones[0]);
        if (tipo == 0)
        {
            string signo = "+";
            Val2 = Soluciones[0] - Val1;
            return Val1 + " " + signo + " " + Val2;
        }
        else
        {
            string signo = "-";
            Val2 = Soluciones[0] + Val1;
            return Val2 + " " + signo + " " + Val1;
        }
    } 
    /// <summary>
    /// Flips tipo, playing the same circle animation either way, and raises inLevel when
    /// exerciseNow is 3 or 6. It then builds a new operation and replaces the basket and every ball
    /// before calling NextExercise.
    /// </summary>
    void NextMoving()
    {
        if (tipo == 0)
        {
            circle.animation.Play("CircleMatematicas1");
            tipo = 1;
        }
        else
        {
            circle.animation.Play("CircleMatematicas1");
            tipo = 0;
        }
		
        if (exerciseNow == 3 || exerciseNow == 6) inLevel++;

        // The text stays hidden until Update sees the circle animation stop.
        valueLevel.renderer.enabled = false;
        valueLevel.GetComponent<TextMesh>().text = ObtenerOperacion();

        Destroy(baskets[0]);
        // The basket is spawned at the marker, then parented to the circle and moved to the
        // circle's local origin.
        baskets[0] = Instantiate(basketTemplate, markersBasket[0].transform.position, Quaternion.identity) as GameObject;
        baskets[0].GetComponent<BasketControllerMatematicas1>().SetShowValue(false);
        baskets[0].GetComponent<BasketControllerMatematicas1>().setValue(Soluciones[0]);
        baskets[0].transform.parent = circle.transform;
        baskets[0].transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        int randSolution = (int)(Random.value * 3);
        for (int i = 0; i < initialBall; i++)
        {
            // Balls are destroyed and respawned in the marker order chosen in Start.
            Destroy(balls[i]);
            balls[i] = Instantiate(templateBall, markersBall[i].transform.position, Quaternion.identity) as GameObject;
            balls[i].GetComponent<BallControllerMatematicas1>().radius = 1;
            balls[i].GetComponent<BallControllerMatematicas1>().baskets = baskets;
            balls[i].GetComponent<BallControllerMatematicas1>().level = this.gameObject;
            balls[i].GetComponent<BallControllerMatematicas1>().ballValue = Soluciones[(randSolution + i) % 3]; 
            balls[i].name = "Ball" + i;
            InitPos[i] = balls[i].transform.position;
            StartCoroutine(AddSon(0.5f, i));
        }    
        NextExercise(true);
    }

    /// <summary>
    /// Destroys the hearts, runs the base class exit, then removes the bar, the audio and every
    /// spawned object.
    /// </summary>
    public override void ExitGame()
    {
        Destroy(GEInstantiateHeartController);
        base.ExitGame();
        progressBar.GetComponent<ProgressBarControllerMatematicas1>().SelfDestroy();
        AudioManager.Destroy();
        Destroy(this.gameObject);
        Destroy(circle);
        Destroy(moves);
        foreach (GameObject i in balls)
            Destroy(i);
        foreach (GameObject i2 in baskets)
            Destroy(i2);
        Destroy(valueLevel);
    }

    /// <summary>
    /// Places a ball only when no finish is pending and the circle is at rest. An empty basket
    /// takes the ball, locks it as kinematic at the basket's position and scores it against
    /// Soluciones[0]. An occupied basket sends the new ball back with FailMove.
    /// </summary>
    public void BallInBasket(GameObject putBall, GameObject putBasket)
    {
        if (waitToFinish == false && isReady == true)
        {
            if (putBasket.GetComponent<BasketControllerMatematicas1>().ball == null)
            {
                putBall.GetComponent<BallControllerMatematicas1>().basketSelected = putBasket;
                putBasket.GetComponent<BasketControllerMatematicas1>().setValue(putBall.GetComponent<BallControllerMatematicas1>().ballValue);
                putBasket.GetComponent<BasketControllerMatematicas1>().ball = putBall;
                putBall.GetComponent<BallControllerMatematicas1>().locked = true;
                putBall.rigidbody.isKinematic = true;
                putBall.transform.position = putBasket.transform.position;


                if (putBall.GetComponent<BallControllerMatematicas1>().ballValue == Soluciones[0])
                {
                    RightPositionCustom(putBall,putBasket);
                }
                else
                {
                    FailExerciseCustom(putBall, putBasket);
                }
               rightPositionBall = 0;
            }
            else
                putBall.GetComponent<BallControllerMatematicas1>().FailMove();
        }
    }

    /// <summary>
    /// basketRight is dereferenced for the hit particle, so callers must pass a basket despite the
    /// null default.
    /// </summary>
    public void RightPositionCustom(GameObject ballRight = null, GameObject basketRight = null) //LEVANTA LA BANDERA DE HIT EN EL LEVEL
    {
        
        valueLevel.renderer.enabled = false;
        if (exerciseNow < exercise)
            AudioManager.PlayFX ("Hit");
        Instantiate(hitParticle, basketRight.transform.position, Quaternion.identity);

        RightPosition();
        NextMoving();
        // Set after NextMoving, so the bar mirrors exerciseNow once the round has advanced.
        progressBar.GetComponent<ProgressBarControllerMatematicas1>().health = exerciseNow;
    }


    /// <summary>
    /// A miss plays the fail sound, costs one heart and reports the failure to the base class. It
    /// sends every ball back with FailMove, resets the basket, and then sets the bar health from
    /// exerciseNow.
    /// </summary>
    public void FailExerciseCustom(GameObject putBall, GameObject putBasket)
    {
        
        AudioManager.PlayFX( "Fail" );
		GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLive();
		FailExercise(null);
        foreach (GameObject i in balls)
        {
            i.GetComponent<BallControllerMatematicas1>().FailMove();
        }
        foreach (GameObject i2 in baskets)
        {
            Instantiate(failParticle, i2.transform.position, Quaternion.identity);
            i2.GetComponent<BasketControllerMatematicas1>().Reset();
        }
        progressBar.GetComponent<ProgressBarControllerMatematicas1>().health = exerciseNow;
    }
	
	
	/// <summary>
	/// The ball index is parsed from go's name, so names must keep the Ball&lt;i&gt; form; for
	/// example, Ball1 gives Substring(4) = 1. go shrinks over 0.2 seconds, balls[i] returns to
	/// InitPos[i], and one heart is lost.
	/// </summary>
	public void BallsCrash(GameObject go)
	{
		LeanTween.scale(go,Vector3.zero,0.2f);
        int i = System.Convert.ToInt32(go.name.Substring(4));
        Instantiate(failParticle, balls[i].transform.position, Quaternion.identity);
        balls[i].transform.position = InitPos[i];
		go.animation.Play("Ball NewMatematicas1");
		GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLive();
	    //restar corazones.
    }

    public override string getPlayDescription()
    {
        // move is drawn only in Start, while tipo and inLevel change every round.
        return JugadasLevel3Matematicas1.moves[tipo][inLevel][move].ToString();
    }

    /// <summary>
    /// Restarts the counters and the timer: timeExercise becomes now plus timeGame, and timeLeft
    /// starts equal to it. Balls, basket and operation are left as they are.
    /// </summary>
    public virtual void ResetGame()
    {
        finished = false;
        exerciseNow = 0;
        timeToHitExercise = 0;
        timeExercise = Time.time + timeGame;
        timeLeft = timeExercise;
    }

    /// <summary>
    /// Swaps two distinct entries in place and returns the same array. Random.Range excludes its
    /// upper bound, so only indices 0 to Length-2 are drawn; with three markers it always swaps
    /// entries 0 and 1. The array needs at least three entries for the loop to find a second index.
    /// </summary>
    public GameObject[] RandomArray(GameObject[] a)
    {
        GameObject t;
        int randomIndex = Random.Range(0, a.Length - 1);
        int randomIndex2 = randomIndex;
        while (randomIndex2 == randomIndex)
        {
            randomIndex2 = Random.Range(0, a.Length - 1);
        }
        
        t = a[randomIndex2];
        a[randomIndex2] = a[randomIndex];
        a[randomIndex] = t;

        return a;
    }
}
