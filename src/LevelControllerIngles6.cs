/*
 * Runs one level of a word game in which a snake eats floating word satellites in the order a
 * sentence needs. Start builds the scene and picks a random move from the level's list. After half
 * a second, SetAnswers spawns one satellite per word and SetQuestion blanks those words in the
 * question text. FinishAnswer advances indexAnswerToRight on each right satellite and recolours
 * the eaten words. On the last word it scores, speeds up the snake, and then launches the bonus
 * level or goes to another move; a wrong satellite clears the round and removes a heart. Star
 * bonuses change the walls, the tail or the speed for twenty seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelControllerIngles6 : LevelController {

    /// <summary>
    /// Shared move catalogue from getInstance; Start resets it before taking one of its per-level
    /// lists.
    /// </summary>
    private JugadasLevelIngles6 jugadasLevel; 
    /// <summary>
    /// Moves still to play this level. The field move indexes into it, and NextMoving removes each
    /// move once it is done.
    /// </summary>
    private List<JugadaRespuestasIngles6> actualJugadaRespuestas = new List<JugadaRespuestasIngles6>();

    /// <summary>
    /// When exerciseNowBonus reaches this value, the bonus level starts; ContinueGame sets the
    /// counter back to 0. With 3, every third finished sentence leads to a bonus. A value of 0 or
    /// less disables bonuses.
    /// </summary>
    public int exerciseTotalBonus = 3; //Ejercicios a realizar antes de lanzar un bonus
    public GameObject progressBarTimerGame;
    private GameObject GEInstantiateProgressBarTimerGame;
    public Sprite[] SpritesSateliteBackground;
    public GameObject GELevelIngles6;
    private GameObject GEInstantiateLevelIngles6;
    private TextMesh questiontext;

    //Sonidos
    public AudioManager AudioManager;
    public AudioClip hitSound;
    public AudioClip failSound;
    public AudioClip eatSatelliteSound;
    public AudioClip getStarSound;
    public AudioClip destroySnakeSound;
    public AudioClip sacarBolaSound;
    public AudioClip golpeEstrellaSound;
    public AudioClip gameMusic;

    //Bonus
    public GameObject GEBonusLevel;
    public int exerciseNowBonus;
    private float secondsBeforeBonus;
    public bool bonusactive;

    //Efecto de fondo
    private Sprite backgroundold;

    //Efectos al hacer click en la respuesta correcta o fallida.
    public GameObject GEEffectRightAnswer;
    public GameObject GEEffectFailAnswer;

    //Controller Movimientos
    public GameObject snakeInstantiate;
    public GameObject Snake;
    public GameObject GESnakePosition;

    //Satelite
    public GameObject GESatelite;
    /// <summary>
    /// Position within indicerecogerpalabra of the next word the player must eat; returns to 0 when
    /// a sentence is finished or another is drawn.
    /// </summary>
    private int indexAnswerToRight;
    public bool controlTouchLimit = false;


    /// <summary>
    /// Level background, looked up in Start only to measure its depth from the camera.
    /// </summary>
    private GameObject fondo; 
    /// <summary>
    /// Depth passed as z to ViewportToWorldPoint. It first holds the background depth, which places
    /// the border blocks; Start then sets it to the question text depth, which later satellite and
    /// star spawns use.
    /// </summary>
    private float distance; 

    //Bonus Star
    public GameObject GEStarBonus;
    /// <summary>
    /// The single live bonus star; SetAnswers only spawns a new one while this is null.
    /// </summary>
    private GameObject geStarInstantiate;
    public bool bonusStarActive;

    //Caja de respuestas verticales
    public GameObject GEHeadSnake;


    //Variables de Velocidad
    private float oldspeed;

    //GE de estrella
    public GameObject PopupEstrella;

    //Controller Corazones
    public GameObject GEHeartController;
    private GameObject GEInstantiateHeartController;

    //GameObjec de Respuestas
    private GameObject geGroupSatelite;

    //V3 para la posicion de la letra de la pregunta cuando es grande
    private Vector3 v3ViewPort;
    private Vector3 v3BottomLeft;
    private Vector3 v3TopRight;

    //List de bloques
    private List<GameObject> myListWalls = new List<GameObject>();


    public override void Start() {
        base.Start();

        jugadasLevel = JugadasLevelIngles6.getInstance();
        jugadasLevel.ResetJugadasLevel();

        // Primero que todo agregamos los jugadas posibles
        if(level == 1) actualJugadaRespuestas = jugadasLevel.LevelMoves1;
        if(level == 2) actualJugadaRespuestas = jugadasLevel.LevelMoves2;
        if(level == 3) actualJugadaRespuestas = jugadasLevel.LevelMoves3;
        if(level == 4) actualJugadaRespuestas = jugadasLevel.LevelMoves4;

        GEInstantiateLevelIngles6 = (GameObject)Instantiate(GELevelIngles6);

        GEInstantiateHeartController = (GameObject)Instantiate(GEHeartController);
        GEInstantiateHeartController.transform.parent = gameObject.transform;
        GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;

        fondo = GameObject.Find("fondo_level");
        // Only the z part of the camera-to-background vector is kept, as the viewport depth.
        distance = (fondo.transform.position - Camera.main.transform.position).z;

        // The snake gets a back-reference to this controller, and its parent is the level object,
        // so it is torn down with the level.
        snakeInstantiate = (GameObject)Instantiate(Snake);
        snakeInstantiate.GetComponent<ControllerSnakeIngles6>().lvl1Ingles6 = this;
        snakeInstantiate.transform.parent = gameObject.transform;

        GESnakePosition = (GameObject)GameObject.Find("GEInstantiateSnakePosition");

        PuntuacionGameObject.transform.localScale = new Vector3(0.2657775f,0.2657775f,0);

        GEInstantiateProgressBarTimerGame = (GameObject)Instantiate(progressBarTimerGame);
        GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().Level = this.gameObject;

        GameObject GELeftBlock = GameObject.Find("GELeftBlock");
        // The side blocks sit at viewport x 0.005 and 0.995, hugging the left and right screen
        // edges. The top block is centred at y 0.75 and the bottom one at y 0.005.
        GELeftBlock.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.005f, -0.295f, distance));

        GameObject GERightBlock = GameObject.Find("GERightBlock");
        GERightBlock.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.995f, -0.295f, distance));

        GameObject GEUpBlock = GameObject.Find("GEUpBlock");
        GEUpBlock.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.75f, distance));

        GameObject GEDowntBlock = GameObject.Find("GEDowntBlock");
        GEDowntBlock.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.005f, distance));


        GameObject GEQuestionLevel = GameObject.Find("TextoPregunta");

        // Compares the screen shape with 16:9. A 4:3 screen gives 1.333 / 1.778 = 0.75, which is
        // at most 0.76, so the question is rescaled. A 16:9 screen gives 1.0 and keeps its scale.
        float mytargetRatio = 1.7777778f; //1280/720
        float myactualRatio = (float)Screen.width / (float)Screen.height;
        float ratioDifference = myactualRatio / mytargetRatio;
        //Resizar textmesh pregunta para que se vean correctamente los cuadritos cuando entra al BorderWalls
        if (ratioDifference <= 0.76f)
        {
            // The new scale is the difference of two viewport points at the same depth: 0.05 of
            // the view width on x and 0.075 of the view height on y.
            v3ViewPort.Set(0.05f, 0f, distance);
            v3BottomLeft = Camera.main.ViewportToWorldPoint(v3ViewPort);
            v3ViewPort.Set(0f, -0.075f, distance);
            v3TopRight = Camera.main.ViewportToWorldPoint(v3ViewPort);
            GEQuestionLevel.transform.localScale = new Vector3(v3BottomLeft.x - v3TopRight.x, v3BottomLeft.y - v3TopRight.y, distance);
        }
        // Takes the TextMesh of a child named questiontext. If no child has that name,
        // questiontext stays null.
        if (GEQuestionLevel.transform.childCount > 0)
        {
            foreach (Transform child in GEQuestionLevel.transform)
            {
                if (child.gameObject.name.Equals("questiontext"))
                {
                    questiontext = child.gameObject.GetComponent<TextMesh>();
                }
            }
        }

        GameObject GEWalls = GameObject.Find("GEGroupWalls");
        // A missing GEGroupWalls leaves myListWalls empty, and the wall bonus then changes
        // nothing.
        if (GEWalls != null && GEWalls.transform.childCount > 0)
        {
            foreach (Transform child in GEWalls.transform)
            {
                if (child.gameObject.name.Equals("GEBlock"))
                {
                    myListWalls.Add(child.gameObject);
                }
            }
        }

        // From here on, distance is the question text depth. SetAnswers spawns satellites and the
        // star at this depth.
        distance = (GEQuestionLevel.transform.position - Camera.main.transform.position).z;
        // Anchors the question at the top edge of the view, a little right of centre.
        GEQuestionLevel.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.525f, 1F, distance));
        
        // Mierda de audio
        AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
        // These names are the keys every later PlayFX call uses.
        AudioManager.AddFX("Fail", failSound, 1f);
        AudioManager.AddFX("Hit", hitSound, 1f);
        AudioManager.AddFX("EatSatellite", eatSatelliteSound, 1f);
        AudioManager.AddFX("GetStar", getStarSound, 1f);
        AudioManager.AddFX("DestroySnake", destroySnakeSound, 1f);
        AudioManager.AddFX("GolpeEstrella", golpeEstrellaSound, 1f);
        AudioManager.AddFX("NuevaBola", sacarBolaSound, 1f);
        AudioManager.AddMusica(gameMusic);
        AudioManager.PlayMusica();
        // Random.Range with int bounds excludes the upper bound, so move is always a valid index
        // into a non-empty list.
        move = Random.Range(0, actualJugadaRespuestas.Count);

        // Empty container that groups this round's satellites under the level.
        geGroupSatelite = (GameObject)Instantiate(new GameObject());
        geGroupSatelite.transform.parent = gameObject.transform;
        geGroupSatelite.name = "GEGroupSatelite";

        // The first question and its satellites appear only after this delay.
        StartCoroutine(WaitForStartSecuencialSpeak(0.5f)); 

    }
    
    private IEnumerator WaitForStartSecuencialSpeak(float sec) {
        yield return new WaitForSeconds(sec);
        startGame = true;
        // Answers are spawned before the question text is set, both from the same move.
        SetAnswers(actualJugadaRespuestas[move]);
        SetQuestion(actualJugadaRespuestas[move]);
    }

    #region RespuestaSatelite
    //Respuesta correcta
	public void FinishAnswer(Vector3 positionEffect, int answerindexSatelite) {

        // answerindexSatelite is the satellite's position in palabras, set in SetAnswers.
        // indicerecogerpalabra lists the positions in eating order. With [0,1,2], the satellite
        // with index 1 is right only after the one with index 0 has been eaten.
        if (answerindexSatelite == actualJugadaRespuestas[move].indicerecogerpalabra[indexAnswerToRight])
        {
            Instantiate(GEEffectRightAnswer, positionEffect, Quaternion.Euler(90f, 0f, 0f));
            AudioManager.PlayFX("Hit");
            AudioManager.PlayFX("EatSatellite");

            // The index is advanced before ResetQuestion, so the word just eaten is already shown
            // in colour.
            indexAnswerToRight++;
            ResetQuestion(actualJugadaRespuestas[move]);

            snakeInstantiate.GetComponent<ControllerSnakeIngles6>().AnimationEatSnake();
            // All words are eaten once the index equals the number of positions to collect.
            if (actualJugadaRespuestas[move].indicerecogerpalabra.Count == indexAnswerToRight)
            {
                base.RightPosition(null);
                // Reset here so the next move starts from its first word.
                indexAnswerToRight = 0;
                NextExercise(true);
                // Game time stays paused until WaitForNextMoving or ContinueGame resumes it.
                PauseGameTime();

                //Incrementar el speed de la snake
                oldspeed += 0.1f;
                GEHeadSnake.GetComponent<HeadFollowLineControllerIngles6>().factorspeedSnake += 0.1f;

                exerciseNowBonus++;
                Camera.main.GetComponent<AudiosInglesController>().startAudioRespuesta(actualJugadaRespuestas[move].respuestaAudio);
                // The next step waits for the answer audio to finish, plus half a second.
                float myaudioLenght = Camera.main.GetComponent<AudiosInglesController>().LenghtAudioRespuesta(actualJugadaRespuestas[move].respuestaAudio);
                // Equality is tested, so the bonus fires exactly when the counter reaches the
                // total.
                if (exerciseNowBonus == exerciseTotalBonus  && exerciseTotalBonus > 0) StartCoroutine(WaitForStartBonus(myaudioLenght+0.5f));
                else StartCoroutine(WaitForStartContinueExercise(myaudioLenght + 0.5f));
            }
        }
        else
        {
            // A wrong satellite removes a heart and marks the exercise failed. It then clears
            // every remaining satellite with the fail effect.
            GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLiveIngles2();
            AudioManager.PlayFX("Fail");
            this.FailExercise(null);
            // When waitToFinish is set, the exercise counter and the game time are left as they
            // are.
            if (waitToFinish == false)
            {
                NextExercise(true);
                PauseGameTime();
            }
            if (geGroupSatelite.transform.childCount > 0)
            {
                foreach (Transform child in geGroupSatelite.transform)
                {
                    if (child.gameObject != null)
                    {
                        AudioManager.PlayFX("DestroySnake");
                        Instantiate(GEEffectFailAnswer, child.gameObject.transform.position, Quaternion.Euler(90f, 0f, 0f));
                        Destroy(child.gameObject);
                    }
                }
            }
            // block is false, so DieSnake does not remove a second heart or count a second
            // failure.
            DieSnake(positionEffect, false); 
        }
    }

    //Acciones Si muere cuando no choca con el contrario
    public void DieSnake(Vector3 positionSnake, bool block = false) {
        AudioManager.PlayFX("DestroySnake");
        Instantiate(GEEffectFailAnswer, positionSnake, Quaternion.Euler(90f, 0f, 0f));
        snakeInstantiate.GetComponent<ControllerSnakeIngles6>().DestroyAll(GEEffectFailAnswer); 
        if (block)
        {
            if (geGroupSatelite.transform.childCount > 0)
            {
                foreach (Transform child in geGroupSatelite.transform)
                {
                    if (child.gameObject != null)
                    {
                        AudioManager.PlayFX("DestroySnake");
                        Instantiate(GEEffectFailAnswer, child.gameObject.transform.position, Quaternion.Euler(90f, 0f, 0f));
                        Destroy(child.gameObject);
                    }
                }
            }
            GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLiveIngles2();
            this.FailExercise(null);
            if (waitToFinish == false)
            {
                NextExercise(true);
                PauseGameTime();
            }
        }
        // Quitamos una vida
    }

	private IEnumerator WaitForFinish(float sec){
		yield return new WaitForSeconds(sec);
		// Sets both end flags after the delay.
		die = true;
		finished = true;
	}

    /// <summary>
    /// Builds a fresh snake wired to this controller. Half a second later, WaitForResetGame resumes
    /// time and moves on, so the failed move is dropped from the list.
    /// </summary>
    public void ResetGame() {
        if (waitToFinish == false)
        {
            if (snakeInstantiate != null) Destroy(snakeInstantiate);
            snakeInstantiate = (GameObject)Instantiate(Snake);
            snakeInstantiate.GetComponent<ControllerSnakeIngles6>().lvl1Ingles6 = this;
            snakeInstantiate.transform.parent = gameObject.transform;
            StartCoroutine(WaitForResetGame(0.5f));
        }
    }

   
	/// <summary>
	/// NextMoving runs only after the game clock is running again.
	/// </summary>
	private IEnumerator WaitForResetGame(float sec){
		yield return new WaitForSeconds(sec);
        ContinueGameTime();
        NextMoving();
	}

    #endregion

    #region Bonus
    /// <summary>
    /// Star bonus effects all last myTime seconds: type 1 fades the walls, type 2 and any other
    /// value make the tail untouchable, and type 3 triples the speed. While bonusStarActive is
    /// true, SetAnswers spawns no new star.
    /// </summary>
    public void BonusStar(int typebonus)
    {
        AudioManager.PlayFX("EatSatellite");
        AudioManager.PlayFX("GetStar");
        Instantiate(GEEffectRightAnswer, geStarInstantiate.transform.position, Quaternion.Euler(90f, 0f, 0f));
        GameObject myPopup;
        float myTime = 20;
        bonusStarActive = true;
        switch (typebonus)
        {
            //Muros
            case 1:
                for (int i = 0; i < myListWalls.Count; i++)
                {
                    // The renamed walls are switched back to GEBlock by WaitForPutBlocks.
                    myListWalls[i].name = "GEWall";
                    // Each wall fades to 0.25 over half a second, then pulses between alpha values
                    // from 0.5 s on. At 19.5 s it starts fading back to 1, so it is fully opaque
                    // when WaitForPutBlocks cancels its tweens at 20 s.
                    LeanTween.alpha(myListWalls[i], 0.25f, 0.5f).setEase(LeanTweenType.linear);
                    LeanTween.alpha(myListWalls[i], 0.6f, 0.5f).setEase(LeanTweenType.linear).setLoopPingPong().setDelay(0.5f);
                    LeanTween.alpha(myListWalls[i], 1f, 0.5f).setEase(LeanTweenType.linear).setDelay(myTime - 0.5f);
                }
                StartCoroutine(WaitForPutBlocks(myTime));
                myPopup = (GameObject)Instantiate(PopupEstrella, GEHeadSnake.transform.position, Quaternion.Euler(0, 0, -5f));
                myPopup.GetComponent<PopupStarControllerIngles6>().Inicializar("No\nWalls!", 1.5f);
                break;
            //Cola
            case 2:
                snakeInstantiate.GetComponent<ControllerSnakeIngles6>().HacerColaIntocable(myTime);
                myPopup = (GameObject)Instantiate(PopupEstrella, GEHeadSnake.transform.position, Quaternion.Euler(0, 0, -5f));
                myPopup.GetComponent<PopupStarControllerIngles6>().Inicializar("No\nTail!", 1.5f);
                break;
            //Velocidad
            case 3:
                myPopup = (GameObject)Instantiate(PopupEstrella, GEHeadSnake.transform.position, Quaternion.Euler(0, 0, -5f));
                myPopup.GetComponent<PopupStarControllerIngles6>().Inicializar("Faster!", 1.5f);
                // Saves the current factor and triples it, for example 1.2 becomes 3.6.
                // WaitForResetSnake restores 1.2 after 20 seconds.
                oldspeed = GEHeadSnake.GetComponent<HeadFollowLineControllerIngles6>().factorspeedSnake;
                GEHeadSnake.GetComponent<HeadFollowLineControllerIngles6>().factorspeedSnake = oldspeed * 3;
                StartCoroutine(WaitForResetSnake(myTime));
                break;
            //Cola por defecto 
            default:
                snakeInstantiate.GetComponent<ControllerSnakeIngles6>().HacerColaIntocable(myTime);
                myPopup = (GameObject)Instantiate(PopupEstrella, GEHeadSnake.transform.position, Quaternion.Euler(0, 0, -5f));
                myPopup.GetComponent<PopupStarControllerIngles6>().Inicializar("No\nTail!", 1.5f);
                break;
        }
    }

    /// <summary>
    /// Runs after the wall bonus: it stops all wall tweens, restores the GEBlock name and clears
    /// bonusStarActive.
    /// </summary>
    private IEnumerator WaitForPutBlocks(float sec)
    {
        yield return new WaitForSeconds(sec);
        for (int i = 0; i < myListWalls.Count; i++)
        {
            LeanTween.cancel(myListWalls[i]);
            myListWalls[i].name = "GEBlock";
        }
        bonusStarActive = false;
    }

    private IEnumerator WaitForResetSnake(float sec){
        yield return new WaitForSeconds(sec);
        // The head may already be destroyed when the timer ends, hence the null check.
        if (GEHeadSnake != null) GEHeadSnake.GetComponent<HeadFollowLineControllerIngles6>().factorspeedSnake = oldspeed;
        bonusStarActive = false;
    }

    #endregion

    #region Indicaciones de Audio

    // Update is called once per frame
    public override void Update() {
        // Base per-frame logic is skipped entirely while the level waits to finish.
        if (waitToFinish == false) base.Update(); 
    }

    #endregion

    #region Textos
    private void SetQuestion(JugadaRespuestasIngles6 ListRespuestasAux)
    {
        string mytextModified = ListRespuestasAux.pregunta;
        for (int i = 0; i < ListRespuestasAux.palabras.Count; i++) {
            mytextModified = mytextModified.Replace(ListRespuestasAux.palabras[i], "_____");
        }
        questiontext.text = Utils.getInstance().ResolveTextSize(mytextModified, 30);
    }

    /// <summary>
    /// Rebuilds the question from the original sentence. Words from indexAnswerToRight on are
    /// blanked, and after sizing, the earlier words are wrapped in lime rich-text colour tags. With
    /// index 1 on the example above, it shows "I &lt;color=lime&gt;am&lt;/color&gt; _____".
    /// </summary>
    private void ResetQuestion(JugadaRespuestasIngles6 ListRespuestasAux)
    {
        string mytextModified = ListRespuestasAux.pregunta;
        for (int i = indexAnswerToRight; i < ListRespuestasAux.palabras.Count; i++)
        {
            mytextModified = mytextModified.Replace(ListRespuestasAux.palabras[i], "_____");
        }
        string textformat = Utils.getInstance().ResolveTextSize(mytextModified, 30);
        for (int i = 0; i < indexAnswerToRight; i++)
        {
            textformat = textformat.Replace(ListRespuestasAux.palabras[i], "<color=lime>" + ListRespuestasAux.palabras[i] + "</color>");
        }
        questiontext.text = textformat;
    }

    /// <summary>
    /// Spawns one satellite per word at a random viewport point (x 0.3 to 0.85, y 0.1 to 0.6). It
    /// retries until the point's square does not overlap any earlier one. It may then add a bonus
    /// star.
    /// </summary>
    private void SetAnswers(JugadaRespuestasIngles6 ListRespuestasAux)
    {
        // Centres of satellites already placed in this call, used for the overlap tests.
        List<Vector3> parsockdrop = new List<Vector3>();
        Vector3 spawnlocation;
        // Half the side of each satellite's test square in world units. Two squares overlap when
        // their centres are closer than 1 on both axes.
        float tamañofinalconcolliderquequierosqueocupe = 0.5f; //1f es todo2.5  0.5 es mitad
        float distanciadeConsulta = 1f;

        Vector3 headsnakepos = GEHeadSnake.transform.position;

        Debug.DrawLine(headsnakepos, new Vector3((GEHeadSnake.transform.position.x + distanciadeConsulta), (GEHeadSnake.transform.position.y + tamañofinalconcolliderquequierosqueocupe), GEHeadSnake.transform.position.z), Color.red);
        Debug.DrawLine(GEHeadSnake.transform.position, new Vector3((GEHeadSnake.transform.position.x - distanciadeConsulta), (GEHeadSnake.transform.position.y - tamañofinalconcolliderquequierosqueocupe), GEHeadSnake.transform.position.z), Color.blue);


        if (GEHeadSnake != null)
        {
            spawnlocation = GEHeadSnake.transform.position;
            for (int i = 0; i < ListRespuestasAux.palabras.Count; i++)
            {
                float randomx = Random.Range(0.3f, 0.85f);
                float randomy = Random.Range(0.1f, 0.6f);

                spawnlocation = Camera.main.ViewportToWorldPoint(new Vector3(randomx, randomy, distance));

                //Controlamos el spawn de que no salgan uno encima de otro
                bool colliding = true;
                int maxtries = 20;
                int tries = 0;
                while (colliding)
                {
                    colliding = false;
                    tries++;
                    //He probado con colliders, pero la camara no es regular y no me terminaba de funcionar
                    //Compruebo con los que ya hay pintados y romper
                    for (int j = 0; j < parsockdrop.Count; j++)
                    {
                        // Axis-aligned overlap test. Centres (0,0) and (0.8,0.3) overlap, while
                        // (1.2,0) and (0,0) do not.
                        if (spawnlocation.x - tamañofinalconcolliderquequierosqueocupe < parsockdrop[j].x + tamañofinalconcolliderquequierosqueocupe && spawnlocation.x + tamañofinalconcolliderquequierosqueocupe > parsockdrop[j].x - tamañofinalconcolliderquequierosqueocupe &&
                          spawnlocation.y - tamañofinalconcolliderquequierosqueocupe < parsockdrop[j].y + tamañofinalconcolliderquequierosqueocupe && spawnlocation.y + tamañofinalconcolliderquequierosqueocupe > parsockdrop[j].y - tamañofinalconcolliderquequierosqueocupe)
                        {
                            colliding = true;
                            break;
                        }
                    }
                    //Compruebo con la cabeza de la snake y romper
                    if ((spawnlocation.x - tamañofinalconcolliderquequierosqueocupe < GEHeadSnake.transform.position.x + distanciadeConsulta && spawnlocation.x + tamañofinalconcolliderquequierosqueocupe > GEHeadSnake.transform.position.x - distanciadeConsulta) &&
                            (spawnlocation.y - tamañofinalconcolliderquequierosqueocupe < GEHeadSnake.transform.position.y + tamañofinalconcolliderquequierosqueocupe || spawnlocation.y + tamañofinalconcolliderquequierosqueocupe > GEHeadSnake.transform.position.y - tamañofinalconcolliderquequierosqueocupe))
                    {
                        colliding = true;
                    }

                    //Si sigue colisionando hay que calcular otra posición. usamos el math.random para calcular la nueva posición
                    if (colliding)
                    {
                        randomx = Random.Range(0.3f, 0.85f);
                        randomy = Random.Range(0.1f, 0.6f);
                        spawnlocation = Camera.main.ViewportToWorldPoint(new Vector3(randomx, randomy, distance));
                    }
                    // After more than 20 tries, the last point is kept even if it still overlaps.
                    if (colliding && tries > maxtries)
                    {
                        colliding = false;
                    }
                }

                // Recorded so that later words and the star avoid this spot.
                parsockdrop.Add(spawnlocation);

                GameObject myobj = (GameObject)Instantiate(GESatelite, spawnlocation, Quaternion.identity);
                // Grows the satellite from its prefab scale to 0.2 with an overshoot ease.
                LeanTween.scale(myobj, new Vector3(0.2f, 0.2f, 0.2f), 0.5f).setEase(LeanTweenType.easeOutBack);
                myobj.transform.parent = geGroupSatelite.gameObject.transform;
                // This index is what FinishAnswer compares against indicerecogerpalabra.
                myobj.GetComponent<SateliteControllerIngles6>().answerindex = i;
                if (myobj.transform.childCount > 0)
                {
                    foreach (Transform child in myobj.transform)
                    {
                        if (child.gameObject.name.Equals("answertext"))
                        {
                            child.gameObject.GetComponent<TextMesh>().text = ListRespuestasAux.palabras[i];
                            // Long words get smaller fonts: 10 or 11 letters use 80, and 12 or
                            // more use 70. A word like "everything" has 10 letters and gets 80.
                            if(ListRespuestasAux.palabras[i].Length > 9)child.gameObject.GetComponent<TextMesh>().fontSize = 80;
                            if (ListRespuestasAux.palabras[i].Length > 11) child.gameObject.GetComponent<TextMesh>().fontSize = 70;
                        }
                    }
                }
                int randombackground = Random.Range(0, SpritesSateliteBackground.Length);
                myobj.name = "answerIngles6";
                myobj.GetComponent<SpriteRenderer>().sprite = SpritesSateliteBackground[randombackground];
            }
            if (bonusStarActive == false)
            {
                // A star appears with a 1 in 2 chance, only when none exists and no star bonus is
                // running.
                int bonusparam = Random.Range(0, 2);
                if (geStarInstantiate == null && bonusparam == 1)
                {
                    float randomx = Random.Range(0.3f, 0.85f);
                    float randomy = Random.Range(0.1f, 0.7f);
                    spawnlocation = Camera.main.ViewportToWorldPoint(new Vector3(randomx, randomy, distance));
                    //Parte de asignacion de posiciones aleatorias
                    bool colliding = true;
                    while (colliding)
                    {
                        colliding = false;

                        for (int x = 0; x < parsockdrop.Count; x++)
                        {
                            // The star needs at least 1.5 world units of clearance from every
                            // satellite on one axis or the other.
                            if (spawnlocation.x < parsockdrop[x].x + 1.5f && spawnlocation.x > parsockdrop[x].x - 1.5f &&
                                spawnlocation.y < parsockdrop[x].y + 1.5f && spawnlocation.y > parsockdrop[x].y - 1.5f)
                            {
                                colliding = true;
                                break;
                            }
                        }

                        if (colliding)
                        {
                            randomx = Random.Range(0.3f, 0.85f);
                            randomy = Random.Range(0.1f, 0.7f);
                            spawnlocation = Camera.main.ViewportToWorldPoint(new Vector3(randomx, randomy, distance));
                        }
                    }
                    int typebonus = 1;
                    // The int range excludes its upper bound, so later levels draw types 1 to 3,
                    // while level 1 draws 2 or 3 and never the wall bonus.
                    if (level > 1)
                        typebonus = Random.Range(1, 4);
                    else
                        typebonus = Random.Range(2, 4);

                    geStarInstantiate = (GameObject)Instantiate(GEStarBonus, spawnlocation, Quaternion.identity);
                    LeanTween.scale(geStarInstantiate, new Vector3(0.1f, 0.1f, 0.1f), 0.5f).setEase(LeanTweenType.easeOutBack);
                    // -99 is the star's answerindex marker, and lvl gives it a way back to this
                    // controller.
                    geStarInstantiate.GetComponent<SateliteControllerIngles6>().answerindex = -99;
                    geStarInstantiate.GetComponent<SateliteControllerIngles6>().bonusType = typebonus;
                    geStarInstantiate.GetComponent<SateliteControllerIngles6>().lvl = this;
                    geStarInstantiate.name = "starIngles6";
                }
            }
        }
    }

    /// <summary>
    /// Drops the move just played, draws another from what remains and starts it from its first
    /// word.
    /// </summary>
    private void NextMoving()
    {
        actualJugadaRespuestas.RemoveAt(move);
        move = Random.Range(0, actualJugadaRespuestas.Count);
        indexAnswerToRight = 0;
        SetAnswers(actualJugadaRespuestas[move]);
        SetQuestion(actualJugadaRespuestas[move]);
    }
    #endregion 

    #region Metodos de transicion
    /// <summary>
    /// After the delay, it moves the camera to marker 2, creates the bonus level pointing back at
    /// this level and hides the progress bar.
    /// </summary>
    private IEnumerator WaitForStartBonus(float sec){
		yield return new WaitForSeconds(sec);
        CameraControllerGames.getInstance().moveToMarker(2);
        GameObject GEInstantiateBonusLevel = (GameObject)Instantiate(GEBonusLevel);
		GEInstantiateBonusLevel.GetComponent<BonusIngles2>().GELevel = gameObject;
		GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().showProgress = false;
		bonusactive = true;
	}

	/// <summary>
	/// Moves the camera back to marker 4 and shows the progress bar again. After 1.5 seconds it
	/// resumes time and continues. Resetting exerciseNowBonus starts the count to the next bonus.
	/// </summary>
	public void ContinueGame(){
        CameraControllerGames.getInstance().moveToMarker(4);
		GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().showProgress = true;
        bonusactive = false;
		StartCoroutine(WaitForStartContinueExercise(1.5f));
		StartCoroutine(WaitForStartContinueTime(1.5f));
		exerciseNowBonus = 0;
    }

    private IEnumerator WaitForStartContinueTime(float sec){
        yield return new WaitForSeconds(sec); 
		ContinueGameTime();
	}

	/// <summary>
	/// When exerciseNow equals exercise, only startGame is set and no new move is drawn. Otherwise
	/// a new move follows after another half second.
	/// </summary>
	private IEnumerator WaitForStartContinueExercise(float sec){
		yield return new WaitForSeconds(sec);
		if (exerciseNow == exercise) startGame = true;
        else StartCoroutine(WaitForNextMoving(.5f));
	}

    private IEnumerator WaitForNextMoving(float sec)
    {
        yield return new WaitForSeconds(sec);
        ContinueGameTime();
        NextMoving();
    }

	// Destruir level
	public override void ExitGame(){
        AudioManager.Destroy();
        Destroy(GEInstantiateProgressBarTimerGame);
        Destroy(GEInstantiateHeartController);

        if (geStarInstantiate != null) Destroy(geStarInstantiate);
        if (snakeInstantiate != null) snakeInstantiate.GetComponent<ControllerSnakeIngles6>().DestroyAll(GEEffectFailAnswer); 
        Destroy (snakeInstantiate);
		Destroy (GEInstantiateLevelIngles6);
        base.ExitGame();
	}
    #endregion

    #region Descripcion juego
    public override string getPlayDescription() {
        // Describes the move currently in play, using that move's ToString.
        return actualJugadaRespuestas[move].ToString();
    }
    #endregion
}
