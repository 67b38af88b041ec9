/*
 * Runs a word-ordering level: food sprites labelled with the words of a randomly picked move are
 * launched one at a time, and objects passed to CheckIfCorrect are judged by the saucepan
 * controller, which calls Correct once all words came in order or Fail on a wrong one. Start picks
 * the level's move list, builds the timer, hearts, question box, smoke and sounds, then
 * LevelCustom shows the first move and binds the saucepan to it. Correct waits for the question
 * audio, drops the solved move and starts the next; Fail costs a heart and shakes the saucepan.
 * ExitGame undoes what Start set up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level1Ingles3 : LevelController
{
    /// <summary>
    /// One inspector-set food sprite: color 0 gives a white label and 1 a black one, type is
    /// matched against word length in ThrowingFood, used marks a sprite already on screen, and
    /// LocalX and LocalY place the label.
    /// </summary>
    [System.Serializable]
    public class Food
    {
        public Sprite img;
        public int color;
        public int type;
        public bool used;
        public float LocalX;
        public float LocalY;
    }
    public GameObject geItem;
    GameObject item;

    //Jugada que utilizamos
    JugadasLevelIngles3 jugadasLevel;

    //lista de comida
    public List<Food> food;
    /// <summary>
    /// Answer indices of the current move already launched; cleared after a solved move and on
    /// exit, and its count sets each new item's sorting order.
    /// </summary>
    public List<int> wordused;

    //variable para cargar sonidos
    public AudioManager AudioManager;
    public AudioClip hitSound;
    public AudioClip failSound;

    public AudioClip gameMusic;
    public AudioClip cogerIngredienteSound;    // SONIDO CACEROLA
    public AudioClip fuegoOKSound;  // SONIDO CACEROLA
    public AudioClip fuegoErrorSound; // SONIDO CACEROLA
    public AudioClip soltarEnCalderoSound; // SONIDO CACEROLA
    public AudioClip soltarIngrediente;


    public GameObject geSaucepan;
    private GameObject Saucepan;
    private bool moveSaucepan;

    //CACEROLA
    public GameObject GEColumnBlack;
    public GameObject GEColumnWhite;
    private GameObject ColumnBlack;
    private GameObject ColumnWhite;
    private ParticleSystem EmitColumBlack;
    /// <summary>
    /// Public so the saucepan controller can play and stop this emitter during a correct sequence.
    /// </summary>
    public ParticleSystem EmitColumWhite;

    //GESTIONADOR DE BARRA TEMPORIZADOR  
    public GameObject progressBarTimerGame;
    private GameObject GEInstantiateProgressBarTimerGame;

    //Gestionador de corazones
    public GameObject GEHeartController;
    public GameObject GEInstantiateHeartController;

    public GameObject GETextoPregunta;
    public GameObject cuadropregunta;

    GameObject fondo;
    /// <summary>
    /// Offset from the camera to the background; its z is the depth passed to every
    /// ViewportToWorldPoint call, so placed objects sit on the background plane.
    /// </summary>
    Vector3 distance;


    public float velocity = 1.0f;

    public Sprite starSprite;
    public bool canStarRespawn = true;

    float x;

    #region MarkerObjetos
    GameObject leftMarker;
    GameObject rightMarker;
    #endregion

    public bool moreFood;

    /// <summary>
    /// Moves still to solve at this level; a solved one is removed by index in WaitforCorrect, so
    /// later random picks cannot repeat it.
    /// </summary>
    List<JugadaRespuestasGeneral> actualJugadaRespuestas = new List<JugadaRespuestasGeneral>();
    public GameObject blackboard;

    public PhysicsMaterial2D MaterialFisicoObjetos;
    public GameObject EfectoCorte;
    GameObject EfectoCorteGO;
    public GameObject EfectoAcierto;
    public GameObject EfectoError;
    SaucepanControllerIngles3 SaucepanController;
    public GameObject EfectoAparicion;
    public float XBordeIzq;
    Vector3 oldpositionBlackboard;

    public override void Start()
    {
        base.Start();
        startGame = true;
        jugadasLevel = JugadasLevelIngles3.getInstance();
        // The singleton is reset before this level's move list is taken from it; levels other than
        // 1 to 4 keep the empty list created at the field.
        jugadasLevel.ResetJugadasLevel();

        if (level == 1)
        {
            actualJugadaRespuestas = jugadasLevel.LevelMoves1; //pasamos al nivel la lista de ordenes que tenemos para cada nivel.

        }
        if (level == 2)
        {
            actualJugadaRespuestas = jugadasLevel.LevelMoves2;
        }
        if (level == 3)
        {
            actualJugadaRespuestas = jugadasLevel.LevelMoves3;
        }
        if (level == 4)
        {
           actualJugadaRespuestas = jugadasLevel.LevelMoves4;
        }


        GEInstantiateProgressBarTimerGame = (GameObject)Instantiate(progressBarTimerGame); // Acaba el nivel el progressbar
        GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().Level = this.gameObject;

        fondo = GameObject.Find("fondo_level");
        distance = fondo.transform.position - Camera.main.transform.position;

        blackboard = GameObject.Find("BlackBoard");
        oldpositionBlackboard = blackboard.transform.position;
        // Moves the blackboard to 51.5% across and 60% up the view; ExitGame restores the position
        // saved just above.
        blackboard.transform.position =
            Camera.main.ViewportToWorldPoint(new Vector3(.515f, .6f, distance.z));

        GEInstantiateHeartController = (GameObject)Instantiate(GEHeartController);
        GEInstantiateHeartController.transform.parent = this.gameObject.transform;
        GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;
        XBordeIzq =
   Camera.main.ViewportToWorldPoint(new Vector3(0, 0, distance.z)).x;
        cuadropregunta = (GameObject)Instantiate(GETextoPregunta);
        cuadropregunta.transform.position =
        Camera.main.ViewportToWorldPoint(new Vector3(.515f,.998f, distance.z));
        if (cuadropregunta.transform.childCount > 0)
        {
            foreach (Transform child in cuadropregunta.transform)
            {
                if (child.name.Equals("questiontext"))
                {
                    child.GetComponent<TextMesh>().text = string.Empty;
                }
            }
        }
        if(blackboard.transform.childCount > 0)
        {
            foreach(Transform child in blackboard.transform)
            {
                if (child.name.Equals("Text"))
                {
                    child.GetComponent<TextMesh>().text = " ";
                }
            }
        }
        // Both smoke emitters start stopped; InitSaucepan later parents them to the saucepan, and
        // Correct, Fail and the saucepan controller play and stop them.
        ColumnBlack = (GameObject)Instantiate(GEColumnBlack);

        EmitColumBlack = ColumnBlack.GetComponent<ParticleSystem>();

        EmitColumBlack.Stop();

        ColumnWhite = (GameObject)Instantiate(GEColumnWhite);

        EmitColumWhite = ColumnWhite.GetComponent<ParticleSystem>();

        EmitColumWhite.Stop();

        if (EfectoCorteGO == null)
        {
            EfectoCorteGO =
        (GameObject)Instantiate(EfectoCorte, this.transform.position, Quaternion.identity);
        }

        leftMarker = GameObject.Find("LeftMarker");
        rightMarker = GameObject.Find("RightMarker");
        var Puntuacion = GameObject.Find("_Puntuaciones(Clone)");
        Puntuacion.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);

        // loading sounds
        AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
        AudioManager.AddFX("Fail", failSound, 1f);
        AudioManager.AddFX("Hit", hitSound, 1f);

        //sonidos de la caceerola
        AudioManager.AddFX("CogerIngrediente", cogerIngredienteSound, 1f);
        AudioManager.AddFX("FuegoOK", fuegoOKSound, 1f);
        AudioManager.AddFX("FuegoError", fuegoErrorSound, 1f);
        AudioManager.AddFX("SoltarEnCaldero", soltarEnCalderoSound, 1f);
        AudioManager.AddFX("SoltarIngrediente", soltarIngrediente, 1f);


        //playing music
        AudioManager.AddMusica(gameMusic);
        AudioManager.PlayMusica();
        // Shows the first move; it needs the blackboard, question box and emitters set up above,
        // since it fills the texts and InitSaucepan reparents the emitters.
        LevelCustom(true);
        
    }

    public override void Update()
    {
        base.Update();
        if (moveSaucepan)
        {
        }
        // moreFood is a one-shot flag: it is cleared at once so only one throw coroutine starts,
        // and ThrowingFood raises it again while answers remain, giving one item every 0.5 to 1.5
        // seconds.
        if (moreFood)
        {
            moreFood = false;
            float randomwait = Random.Range(0.5f, 1.5f);
            StartCoroutine(WaitForThrowFood(randomwait));
        }
        // Same pattern for stars, but nothing in this class raises canStarRespawn again after the
        // first star.
        if (canStarRespawn)
        {
            canStarRespawn = false;
            StartCoroutine(CreateStar(Random.Range(0.5f, 1.5f)));
        }
    }

    IEnumerator WaitForSaucepan(float sec)
    {
        yield return new WaitForSeconds(sec);
        moveSaucepan = true;
    }

    void LevelCustom(bool nextword)
    {
     
        // Acts only when the inherited exercise and exerciseNow differ and a new move is
        // requested.
        if (exercise != exerciseNow && nextword)
        {
            nextword = false;
            // move indexes the shrinking list of unsolved moves, e.g. with 3 left Random.Range(0,
            // 3) gives 0, 1 or 2.
            move = Random.Range(0, actualJugadaRespuestas.Count);
            if (blackboard.transform.childCount > 0)
            {
                foreach (Transform child in blackboard.transform)
                {
                    if (child.name.Equals("PrincipalText"))
                    {
                        
                        child.GetComponent<TextMesh>().text = QuestionsName();
                    }
                }
            }
            if (cuadropregunta.transform.childCount > 0)
            {
                foreach (Transform child in cuadropregunta.transform)
                {
                    if (child.name.Equals("questiontext"))
                    {
                        child.GetComponent<TextMesh>().text = ResolveTextSize(actualJugadaRespuestas[move].pregunta, 40);
                    }
                }
            }
            
            // The saucepan is created only when exerciseNow is 0; later moves keep it and just
            // rebind its controller.
            if (exerciseNow == 0)
            {
                InitSaucepan(); 
            }
            else
            {
                UpdateSaucepan();
            }
            moreFood = true;

        }
    }

    /// <summary>
    /// Points the FrontSaucepan child's controller at the current move, resets its progress counter
    /// to 0 and caches it for CheckIfCorrect; without such a child SaucepanController keeps its
    /// previous value.
    /// </summary>
    void UpdateSaucepan()
    {
        if(Saucepan.transform.childCount > 0)
        {
            foreach(Transform child in Saucepan.transform)
            {
                if (child.name.Equals("FrontSaucepan"))
                {
                    child.GetComponent<SaucepanControllerIngles3>().lvl1 =
                    this;
                    child.GetComponent<SaucepanControllerIngles3>().correctMove = 0;
                    child.GetComponent<SaucepanControllerIngles3>().jugada =
                        actualJugadaRespuestas[move];
                    SaucepanController = child.GetComponent<SaucepanControllerIngles3>();
                }
            }
        } 
    }

    /// <summary>
    /// Creates the saucepan, binds its controller as UpdateSaucepan does, places it near the lower
    /// right of the view and parents both emitters to it at one local offset so the smoke follows
    /// the pan.
    /// </summary>
    void InitSaucepan()
    {
        Saucepan = (GameObject)Instantiate(geSaucepan);
        if (Saucepan.transform.childCount > 0)
        {
            foreach (Transform child in Saucepan.transform)
            {
                if (child.name.Equals("FrontSaucepan"))
                {
                    child.GetComponent<SaucepanControllerIngles3>().lvl1 =
                    this;
                    child.GetComponent<SaucepanControllerIngles3>().correctMove = 0;
                    child.GetComponent<SaucepanControllerIngles3>().jugada =
                        actualJugadaRespuestas[move];
                    SaucepanController = child.GetComponent<SaucepanControllerIngles3>();
                }
            }
        } 

        Saucepan.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(.955f, .265f, distance.z));
                moveSaucepan = true;
        EmitColumBlack.transform.parent = Saucepan.transform;
        EmitColumBlack.transform.localPosition = new Vector3(-0.6f, -0.8f, 0);
        EmitColumWhite.transform.parent = Saucepan.transform;
        EmitColumWhite.transform.localPosition = new Vector3(-0.6f, -0.8f, 0);
    }

    IEnumerator WaitForThrowFood(float sec)
    {
        yield return new WaitForSeconds(sec);
        ThrowingFood();
    }

    void ThrowingFood()
    {
        //Seleccion de palabra aleatoria
        int rand = Random.Range(0, actualJugadaRespuestas[move].respuestas.Count);
        if (wordused.Contains(rand))
        {
            while (wordused.Contains(rand))
            {
                rand = Random.Range(0, actualJugadaRespuestas[move].respuestas.Count);
            }
        }
        wordused.Add(rand);
        //Creacion del sprite
        int randomassigned = Random.Range(0, food.Count);
        int randomanswer = rand;
        string realword = (string)actualJugadaRespuestas[move].respuestas[randomanswer];
        if (food[randomassigned].used)
        {
            while (food[randomassigned].used)
            {
                randomassigned = Random.Range(0, food.Count);
            }
        }
        // Matches sprite type to word length, redrawing through NewRandom and rechecking every
        // rule: under 4 letters avoids type 1, over 4 avoids type 0, over 6 also avoids type 2. So
        // 3 letters take type 0 or 2, 5 letters type 1 or 2, 7 letters only type 1, and exactly 4
        // any type.
        bool notfitted = true;
        while (notfitted)
        {
            notfitted = false;
            if (realword.Length < 4)
            {
                if (food[randomassigned].type == 1)
                {
                    randomassigned = NewRandom(1);
                    notfitted = true;
                }
            }
            if (realword.Length > 6)
            {
                if (food[randomassigned].type == 2)
                {
                    randomassigned = NewRandom(2);
                    notfitted = true;
                }

            }
            if (realword.Length > 4)
            {

                if (food[randomassigned].type == 0)
                {
                    randomassigned = NewRandom(0);
                    notfitted = true;
                }
            }
        }
        if (!food[randomassigned].used)
        {
            item = (GameObject)Instantiate(geItem);
            // Named food plus the answer index; the saucepan tests the food prefix and ExitGame
            // looks items up by these names.
            item.name = "food" + randomanswer.ToString();
            item.GetComponent<SpriteRenderer>().sprite = food[randomassigned].img;
            // The sprite is set first so the added polygon collider takes its shape from this food
            // sprite; it ends up a trigger with the shared physics material.
            item.AddComponent<PolygonCollider2D>().enabled = false;
            item.GetComponent<PolygonCollider2D>().sharedMaterial = MaterialFisicoObjetos;
            item.GetComponent<PolygonCollider2D>().enabled = true;
            item.GetComponent<PolygonCollider2D>().isTrigger = true;


            // answerindex is this word's place in the correct order, which the saucepan compares
            // with its progress counter.
            item.GetComponent<AnswerControllerIngles3>().answerindex = actualJugadaRespuestas[move].indicerespuestacorrecta[randomanswer];
            item.GetComponent<AnswerControllerIngles3>().word = (string)actualJugadaRespuestas[move].respuestas[randomanswer];


            item.GetComponent<Reubicador>().ForceThisSortingOrder = true;
            // Each new item sorts two above the previous one, e.g. the third item launched gets 6.
            item.GetComponent<Reubicador>().SortingOrder = wordused.Count *2;
            food[randomassigned].used = true;
            if (item.transform.childCount > 0)
            {
                foreach (Transform child in item.transform)
                {
                    if (child.name.Equals("answertextIngles3"))
                    {
                        child.GetComponent<TextMesh>().text = (string)actualJugadaRespuestas[move].respuestas[randomanswer];

                        // Label colour follows the sprite: 0 white, 1 black, any other value keeps
                        // the prefab colour.
                        if (food[randomassigned].color == 0)
                        {
                            child.GetComponent<TextMesh>().color = Color.white;
                        }
                        else if (food[randomassigned].color == 1)
                        {
                            child.GetComponent<TextMesh>().color = Color.black;
                        }
                        child.localPosition = new Vector3(food[randomassigned].LocalX, food[randomassigned].LocalY, 0);
                    }
                }
            }
            // fruitvector lets the saucepan clear this sprite's used flag after a correct answer;
            // isinvector holds the answer index.
            item.AddComponent<ItemControllerIngles3>();
            item.GetComponent<ItemControllerIngles3>().lvl1 = this;
            item.GetComponent<ItemControllerIngles3>().fruitvector = randomassigned;
            item.GetComponent<ItemControllerIngles3>().isinvector = randomanswer;

            ChooseStart(item);

            // Raises moreFood if any answer index is still unused, e.g. 4 answers with wordused
            // {0, 2, 3} leave 1, so one more item follows.
            for(int i = 0; i < actualJugadaRespuestas[move].respuestas.Count; i++)
            {
                if (!wordused.Contains(i))
                {
                    moreFood = true;
                    break;
                }
            }
        }


    }

    /// <summary>
    /// Redraws until it finds a food index that is unused and of a different type; it keeps drawing
    /// for as long as no such sprite exists.
    /// </summary>
    int NewRandom(int typeoffood)
    {
        int randomreturn = Random.Range(0, food.Count);
        if (food[randomreturn].used || food[randomreturn].type == typeoffood)
        {
            while (food[randomreturn].used || food[randomreturn].type == typeoffood)
            {
                randomreturn = Random.Range(0, food.Count);
            }
        }
        return randomreturn;
    }

    IEnumerator CreateStar(float sec)
    {
        yield return new WaitForSeconds(sec);
        // The star reuses the item prefab and the shared item field; its polygon collider fits the
        // star sprite set just before it.
        item = (GameObject)Instantiate(geItem);
        item.name = "Star";
        item.GetComponent<SpriteRenderer>().sprite = starSprite;
        item.AddComponent<PolygonCollider2D>().enabled = false;
        item.GetComponent<PolygonCollider2D>().sharedMaterial = MaterialFisicoObjetos;
        item.GetComponent<PolygonCollider2D>().enabled = true;
        // The star gets a child trigger with a radius of 1, and the item controller sits on that
        // child, not on the star; the child is named "Star" too, the name the cut and the fall know.
        GameObject child = new GameObject();
        child.name = "Star";
        child.transform.parent = item.transform;
        child.transform.position = item.transform.position;
        child.AddComponent<Rigidbody2D>().isKinematic = true;
        child.AddComponent<CircleCollider2D>();
        child.GetComponent<CircleCollider2D>().radius = 1f;
        child.GetComponent<Collider2D>().isTrigger = true;
        child.AddComponent<ItemControllerIngles3>();
        child.GetComponent<ItemControllerIngles3>().lvl1 = this;
        

        ChooseStart(item);
        item.GetComponent<Rigidbody2D>().AddTorque(Random.Range(5.1f, 10.5f));
        
        
    }

    /// <summary>
    /// Does nothing while the inherited waitToFinish is set. Otherwise it picks a marker with equal
    /// chance and tilts it 20 to 35 degrees, so up leans right on the left marker and left on the
    /// right one. It then places the object there, clears its velocity and applies an impulse of 5
    /// to 6 along that up.
    /// </summary>
    public void ChooseStart(GameObject i)
    {
        if (!waitToFinish) {
            float direction = Random.Range(0.0f, 1.0f);
            float startAngle = Random.Range(20f, 35f);
            if (direction <= 0.5f)
            {
                leftMarker.transform.rotation = Quaternion.Euler(new Vector3(0, 0, -startAngle));
                i.transform.position = leftMarker.transform.position;
                i.transform.rotation = leftMarker.transform.rotation;
            }
            else
            {
                rightMarker.transform.rotation = Quaternion.Euler(new Vector3(0, 0, startAngle));
                i.transform.position = rightMarker.transform.position;
                i.transform.rotation = rightMarker.transform.rotation;
            }
            float movement = Random.Range(5f, 6f);
            i.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
            i.GetComponent<Rigidbody2D>().AddForce(i.transform.localRotation * Vector2.up * movement, ForceMode2D.Impulse);
        }
    }

    string QuestionsName()
    {
        // Maps the move's tipo 0 to 2 to the blackboard heading; any other value shows nothing.
        switch (actualJugadaRespuestas[move].tipo)
        {
            case 0: return "Positive present continuous";
            case 1: return "Negative present continuous";
            case 2: return "Interrogative present continuous";
            default: return string.Empty;
        }
    }

    /// <summary>
    /// RightPosition and NextExercise from the base class run first, then the timer pauses and the
    /// question audio plays. Its length plus 0.5 seconds is the wait before WaitforCorrect, and
    /// during that wait move still indexes the solved move.
    /// </summary>
    public void Correct()
    {
        RightPosition();
        NextExercise(true);
        PauseGameTime();
        AudioManager.PlayFX("Hit");
        AudioManager.PlayFX("CogerIngrediente");
        EmitColumWhite.Play();
        Camera.main.GetComponent<AudiosInglesController>().startAudioPregunta(actualJugadaRespuestas[move].preguntaaudio);
        float sec = Camera.main.GetComponent<AudiosInglesController>().LenghtAudioPregunta(actualJugadaRespuestas[move].preguntaaudio);
        StartCoroutine(WaitforCorrect(sec + .5f));
    }

    IEnumerator WaitforCorrect(float sec)
    {
        yield return new WaitForSeconds(sec);
        // Runs after the question audio: wordused is cleared and time resumes before the next move
        // starts.
        wordused.Clear();

            ContinueGameTime();

        //Asegurarnos de que la jugada resuelta no vuelva a salir en el siguiente ejercicio
        actualJugadaRespuestas.RemoveAt(move);
        if (blackboard.transform.childCount > 0)
        {
            foreach (Transform child in blackboard.transform)
            {
                if (child.name.Equals("Text"))
                {
                    child.GetComponent<TextMesh>().text = " ";
                }

            }
        }

        EmitColumWhite.Stop();
       LevelCustom(true);
       
    }

    /// <summary>
    /// A wrong answer costs a heart and shakes the saucepan with black smoke; after 2.5 seconds
    /// WaitforFail clears the saucepan's failed flag, and until then the saucepan judges nothing.
    /// </summary>
    public void Fail()
    {
        FailExercise();
        AudioManager.PlayFX("Fail");
        AudioManager.PlayFX("FuegoError");
        GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLiveIngles2();
        Shake();
        StartCoroutine(WaitforFail(2.5f));
    }

    /// <summary>
    /// Seven 0.1-second rotate tweens start 0.1 seconds apart, swinging the saucepan between two
    /// angles and settling at 0 after 0.7 seconds.
    /// </summary>
    void Shake()
    {

        EmitColumBlack.Play();
        LeanTween.rotate(Saucepan.gameObject, new Vector3(0, 0, 8.58f), .1f);
        LeanTween.rotate(Saucepan.gameObject, new Vector3(0, 0, 354.46f), .1f).setDelay(0.1f);
        LeanTween.rotate(Saucepan.gameObject, new Vector3(0, 0, 8.58f), .1f).setDelay(0.2f);
        LeanTween.rotate(Saucepan.gameObject, new Vector3(0, 0, 354.46f), .1f).setDelay(0.3f);
        LeanTween.rotate(Saucepan.gameObject, new Vector3(0, 0, 8.58f), .1f).setDelay(0.4f);
        LeanTween.rotate(Saucepan.gameObject, new Vector3(0, 0, 354.46f), .1f).setDelay(0.5f);
        LeanTween.rotate(Saucepan.gameObject, new Vector3(0, 0, 0), .1f).setDelay(0.6f);
    }

    IEnumerator WaitforFail(float sec)
    {
        yield return new WaitForSeconds(sec);
        // Clears failed on every child whose name starts with Front, so the saucepan accepts
        // objects again, then stops the black smoke.
        if(Saucepan.transform.childCount > 0)
        {
            foreach(Transform child in Saucepan.transform)
            {
                if (child.name.StartsWith("Front"))
                {
                    child.GetComponent<SaucepanControllerIngles3>().failed = false;
                }
            }
        }
        EmitColumBlack.Stop();
    }



    public override void ExitGame()
    {

        Destroy(EfectoCorteGO);
        AudioManager.Destroy();
        //Lo primero que hacemos es activar los destruidores de comida que nos quedan en el escenario
        wordused.Clear();
      // Resets every food sprite's used flag and destroys items found by the names food0 up to one
      // below the food count.
      for (int i= 0; i < food.Count; i++)
        {
            food[i].used = false;
            GameObject comida = GameObject.Find("food"+i);
            Destroy(comida);
        }
        if (EmitColumBlack.isPlaying)
            EmitColumBlack.Stop();
        if (EmitColumWhite.isPlaying)
            EmitColumWhite.Stop();

        Destroy(Saucepan);
        Destroy(cuadropregunta);
        moreFood = false;
        moveSaucepan = false;

        // The blackboard goes back to its saved position with both texts blanked, before the timer
        // and hearts are destroyed and the base exit runs last.
        blackboard.transform.position = oldpositionBlackboard;
        if (blackboard.transform.childCount > 0)
        {
            foreach (Transform child in blackboard.transform)
            {
                if (child.name.Equals("Text"))
                {
                    child.GetComponent<TextMesh>().text = " ";
                }
                if (child.name.Equals("PrincipalText"))
                {
                    child.GetComponent<TextMesh>().text = " ";
                }
            }
        }
        Destroy(GEInstantiateProgressBarTimerGame);
        Destroy(GEInstantiateHeartController);
        base.ExitGame();
    }
    /// <summary>
    /// Forwards the object to the saucepan controller cached by InitSaucepan or UpdateSaucepan.
    /// </summary>
    public void CheckIfCorrect(GameObject ObjetoCortado)
    {
        SaucepanController.CortadaFruta(ObjetoCortado);
    }
    string ResolveTextSize(string input, int lineLength)
    {
        //Split the input with spaces
        string[] words = input.Split(" "[0]);
        string result = string.Empty;
        string line = string.Empty;
        //Itterate words
        foreach (var s in words)
        {
            //Append the current word
            string temp = line + " " + s;

            if (temp.Length > lineLength)
            {
                //Append to result
                result = result + line + "\n";
                line = s;
            }
            else
            {
                line = temp;
            }
        }
        //Append the remain
        result += line;
        //First character is empty so we remove it.
        return result.Substring(1, result.Length - 1);
    }
}
