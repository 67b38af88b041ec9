/*
 * Runs a two-stage word game. In stage one, entries are drawn at random from the shared
 * JugadasLevelLengua2 list and shown through a fallingandcuttingwords instance. Entries are kept
 * in aciertos either through SavingWord or directly, when their id is below 24. When the playable
 * entries run out or the time ends, a help menu drawn in OnGUI leads to stage two. Stage two feeds
 * each kept entry, in order, to a Distribution instance. The field i is the shared cursor: stage
 * one uses it as the drawn index, and stage two resets it to 0 so the head of aciertos is always
 * served.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Level1Lengua2 : LevelController {

    public Texture backGroundTexture = null;
    /// <summary>
    /// Width the reference menu image would have at the current screen height; it is set only when
    /// the aspect ratio differs from the reference one.
    /// </summary>
    float anchoimagen = 0;
    /// <summary>
    /// Scale for the OnGUI matrix, so that menu rectangles can be written in MenuManager reference
    /// units.
    /// </summary>
    Vector3 scale = Vector3.one;

    public GUISkin guiSkin;

    private JugadasLevelLengua2 jugadasLevel;
    private GameObject firstpart;
    public GameObject facw;
    private GameObject secondpart;
    public GameObject distr;
    private GameObject h4pos;

    public GameObject progressBarTimerGame;
    private GameObject GEInstantiateProgressBarTimerGame;
    private GameObject PantallaSuperior;

    private GameObject GEPackRobot;
    private Robot robot;

    public bool tothebag = false;

    /// <summary>
    /// Passed on unchanged to each Distribution instance in stage two.
    /// </summary>
    public bool hippofaster;
    bool todist;
    /// <summary>
    /// Index of the current entry. SavingWord and DestroyWord read actualJugadaRespuestas[i], and
    /// DestroyWordLevel2 reads aciertos[i], so i must not change while a word is on screen.
    /// </summary>
    int i;
    /// <summary>
    /// leveleasy is checked before levelhard in LevelCustom, so when leveleasy is true the easy
    /// rules apply whatever levelhard holds.
    /// </summary>
    public bool leveleasy = true;
    public bool levelhard;
    /// <summary>
    /// When true, stage one is skipped: the first three entries are kept and the menu opens.
    /// </summary>
    public bool DIRECTOLEVEL2 = false;
    /// <summary>
    /// Full duration copied from timeGame in Start, used to refill the timer for stage two.
    /// </summary>
    float timereset;

    //Classes
    List<JugadaRespuestasLengua2> actualJugadaRespuestas = new List<JugadaRespuestasLengua2>();
    /// <summary>
    /// Entries carried into stage two; Level2 consumes them from index 0.
    /// </summary>
    public List<JugadaRespuestasLengua2> aciertos = new List<JugadaRespuestasLengua2>();
    public bool nextword = true;

    /// <summary>
    /// Text drawn as the menu label above the help image.
    /// </summary>
    public string message = "LANZA LA BOLA AL HIPOPÓTAMO CON EL MISMO NÚMERO QUE SÍLABAS CONTENGA LA FRUTA";

    #region COMPONENTS
    public AudioManager AudioManager;

    public AudioClip hitSound;
    public AudioClip failSound;
    public AudioClip gameMusic;
    public AudioClip comerSound;
    public AudioClip cortarRamaSound;
    public AudioClip danzaHiposSound;
    public AudioClip lanzaObjetosSound;
    public AudioClip vomitarSound;

    public GameObject PrefabFlechas;

    public GameObject PrefabEfectoCortar;
    public GameObject EfectoCortar;

    public GameObject GEInstantiateHeartController;
    public GameObject PrefabVidas;
    public GameObject PrefabVidas2;

    /// <summary>
    /// Rectangle of the JUGAR button, built once in Start from rButtonOrigin.
    /// </summary>
    LTRect bRect;
    #endregion

    #region MENU
    /// <summary>
    /// Set by waitfornextlevel after the 2 s wait and cleared by the JUGAR button; OnGUI draws
    /// nothing while it is false.
    /// </summary>
    private bool _enabledMenu = false;
    int Ancho = 0, Alto = 0, X = 0, Y = 0;
    /// <summary>
    /// Semi-transparent black overlay texture drawn behind the menu.
    /// </summary>
    Texture2D FondoOscuro;
    public Texture2D helpImage;
    Rect rButtonOrigin;
    /// <summary>
    /// Horizontal shift, in reference units, that re-centres the menu on a screen whose aspect
    /// differs from the reference; it stays 0 otherwise.
    /// </summary>
    float factorCorreccionCentro;
    #endregion

    public override void Start() {

        base.Start();
        InicializarRecursos();
        timereset = timeGame;
        startGame = true;
        // With autoFinish false, Update clears startGame once timeLeft goes negative, which is how
        // DestroyWord learns that stage one has timed out.
        autoFinish = false;

        jugadasLevel = JugadasLevelLengua2.getInstance();
        // The list is assigned by reference, so the RemoveAt calls below change the list held by
        // the JugadasLevelLengua2 instance; ResetJugadasLevel runs first.
        jugadasLevel.ResetJugadasLevel();
        int posmarker = CameraControllerGames.getInstance().GetPositionMarker();
        if (posmarker == 5) {
            CameraControllerGames.getInstance().moveToMarker(posmarker - 1);
        }

        // All four levels use LevelMoves1. Any other level keeps the empty list from the field
        // initializer, so LevelCustom goes straight to MoveToLevel2.
        if (level == 1) {
            actualJugadaRespuestas = jugadasLevel.LevelMoves1;
        }
        if (level == 2) {
            actualJugadaRespuestas = jugadasLevel.LevelMoves1;
        }
        if (level == 3) {
            actualJugadaRespuestas = jugadasLevel.LevelMoves1; }
        if (level == 4) {
            actualJugadaRespuestas = jugadasLevel.LevelMoves1;
        }
        GEPackRobot = GameObject.Find("PackRobotlengua2");
        robot = GEPackRobot.GetComponent<Robot>();

        GameObject hippo1 = GameObject.Find("h1");
        GameObject hippo2 = GameObject.Find("h2");
        GameObject hippo3 = GameObject.Find("h3");
        h4pos = GameObject.Find("h4");

        // Vector4 converts implicitly to Color (r, g, b, a), so each hippo gets its own tint on
        // both its body and its head sprite.
        ChangeColorHippo(hippo1, new Vector4(0.5f, 1, 1, 1));
        ChangeColorHippo(hippo2, new Vector4(1, 0.5f, 0.5f, 1));
        ChangeColorHippo(hippo3, new Vector4(1, 1, 0.5f, 1));
        ChangeColorHippo(h4pos, new Vector4(0.2f, 0.2f, 1, 1));

        // Easy mode uses three hippos at fixed angles. The fourth hippo, its collider, its thought
        // bubble and its child sprites are all hidden, so no ball can land on it.
        if(leveleasy) {

            hippo1.transform.position = new Vector2(-2.930493f, 53.49328f);
            hippo1.transform.rotation = Quaternion.Euler(0, 0, 134.93f);

            hippo2.transform.position = new Vector2(3.314263f, 53.10604f);
            hippo2.transform.rotation = Quaternion.Euler(0, 0, 35.77498f);

            hippo3.transform.position = new Vector2(-0.09285428f, 47.36454f);
            hippo3.transform.rotation = Quaternion.Euler(0, 0, 269.89f);

            h4pos.GetComponent<SpriteRenderer>().enabled = false;
            h4pos.GetComponent<BoxCollider2D>().enabled = false;
            h4pos.GetComponent<HipposTrigger>().DesactivarPensamiento();
            //Hijas
            if (h4pos.transform.childCount > 0) {
                foreach (Transform child in h4pos.transform) {
                    if (child.GetComponent<SpriteRenderer>() != null) {
                        child.GetComponent<SpriteRenderer>().enabled = false;
                    }
                }
            }
        } else {

            // Harder mode places four hippos at right angles around the centre and shows the
            // fourth again.
            hippo1.transform.position = new Vector2(-0.0936549f, 54.84827f);
            hippo1.transform.rotation = Quaternion.Euler(0, 0, 90.0f);

            hippo2.transform.position = new Vector2(3.81913f, 50.98655f);
            hippo2.transform.rotation = Quaternion.Euler(0, 0, 0);

            hippo3.transform.position = new Vector2(-0.1630005f, 47.04331f);
            hippo3.transform.rotation = Quaternion.Euler(0, 0, 270.0f);

            h4pos.transform.position = new Vector2(-3.81913f, 50.99851f);
            h4pos.transform.rotation = Quaternion.Euler(0, 0, 180);
            h4pos.GetComponent<SpriteRenderer>().enabled = true;
            h4pos.GetComponent<BoxCollider2D>().enabled = true;
            
            if (h4pos.transform.childCount > 0) {
                foreach (Transform child in h4pos.transform) {
                    if (child.GetComponent<SpriteRenderer>() != null) {
                        child.GetComponent<SpriteRenderer>().enabled = true;
                    }
                }
            }
        }
        // Draws the first word of stage one; the cut effect must already exist, since
        // InicializarRecursos created it above.
        LevelCustom(true);

        float screenW = Screen.width, screenH = Screen.height;
        // Holds height over width despite its name, and is compared with the reference height over
        // width.
        float rWdivRH = screenH / screenW;
        float originalWdivH = MenuManager.originalHeight / MenuManager.originalWidth;


        // If the current aspect ratio is not the one we want...
        if (rWdivRH != originalWdivH) {
            // Example: with a 2048×1536 reference and a 1920×1080 screen, anchoimagen =
            // 2048·1080/1536 = 1440. Both scale factors are then 0.703125, and the correction is
            // (1440−1920)/2/0.703125 ≈ −341, which moves the menu about 341 units right.
            anchoimagen = MenuManager.originalWidth * screenH / MenuManager.originalHeight;
            scale.x = anchoimagen / MenuManager.originalWidth;
            scale.y = screenH / MenuManager.originalHeight;
            factorCorreccionCentro = (anchoimagen - Screen.width) / 2 / scale.x;
            scale.z = 1;
        } else {
            // The aspect ratios match, so each axis scales independently and
            // factorCorreccionCentro stays 0.
            scale.x = screenW / MenuManager.originalWidth;
            scale.y = screenH / MenuManager.originalHeight;
            scale.z = 1;
        }

        // Every pixel gets black at alpha 0.4; Apply uploads the pixels so that GUI.DrawTexture
        // can use them.
        FondoOscuro = new Texture2D(128, 128);


        for (int j = 0; j < FondoOscuro.height; j++) {
            for (int k = 0; k < FondoOscuro.width; k++) {
                Color color = new Color(0, 0, 0, 0.4f);
                FondoOscuro.SetPixel(k, j, color);
            }

        }
        FondoOscuro.Apply();

        Ancho = 1100;
        Alto = 1100;

        // Menu box origin in reference units, shifted by the aspect correction.
        X = (int)(MenuManager.originalWidth*0.5f - factorCorreccionCentro - 500);
        Y = (int)(MenuManager.originalHeight / 2f - 500);

        // Button 600×150, centred horizontally in the 1100-wide box and 380 units above its bottom
        // edge.
        rButtonOrigin = new Rect(X + Ancho / 2 - 300, Y + Alto - 380, 600, 150);
        bRect = new LTRect(rButtonOrigin.x , rButtonOrigin.y, 600, 150);
    }
    /// <summary>
    /// Called with false from Start and with true from ContinueLevel. Each guarded block runs only
    /// once, or only for its stage, so the second call moves objects instead of recreating them.
    /// </summary>
    void InicializarRecursos(bool SegundaParte = false) {

        GameObject gaCamera;

        // The camera jumps to a named marker per stage, taking the marker's z as well.
        if (SegundaParte)
            gaCamera = GameObject.Find("MarkerRepartir");
        else
            gaCamera = GameObject.Find("MarkerCortar");

        Camera.main.transform.position = gaCamera.transform.position;

        // The sounds are registered and the music is started only on the first call; on the second
        // call AudioManager is already set.
        if (AudioManager == null){
            AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
            AudioManager.AddFX("Fail", failSound, 1.0f);
            AudioManager.AddFX("Hit", hitSound, 1.0f);
            AudioManager.AddFX("Comer", comerSound, 1.0f);
            AudioManager.AddFX("CortarRama", cortarRamaSound, 1.0f);
            AudioManager.AddFX("Danza", danzaHiposSound, 1.0f);
            AudioManager.AddFX("Lanzar", lanzaObjetosSound, 1.0f);
            AudioManager.AddFX("Vomitar", vomitarSound, 1.0f);
            AudioManager.AddMusica(gameMusic);
            AudioManager.PlayMusica();
        }
    
        if (EfectoCortar == null && !SegundaParte) {
            EfectoCortar = Instantiate(PrefabEfectoCortar) as GameObject;
        }

        // The hearts are created on the first call. On the stage-two call, they are moved to
        // viewport point (0.85, 0.05) at the same depth from the new camera position.
        if (GEInstantiateHeartController == null) {
            GEInstantiateHeartController = Instantiate(PrefabVidas) as GameObject;
        } else {
            if (SegundaParte) {
                float DistanceInZ = GEInstantiateHeartController.gameObject.transform.position.z - Camera.main.transform.position.z;
                GEInstantiateHeartController.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.85f, 0.05f, DistanceInZ));
            }
        }
        GEInstantiateHeartController.transform.parent = this.gameObject.transform;
        GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;

        // The top screen is anchored at the top centre of the view, at the depth of the "paisaje"
        // object, only in stage one.
        PantallaSuperior = GameObject.Find("PantallaSuperior");

        if (!SegundaParte) {
            float DistanceInZ1 = GameObject.Find("paisaje").transform.position.z - Camera.main.transform.position.z;
            PantallaSuperior.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 1f, DistanceInZ1));

            PuntuacionGameObject.transform.localScale = new Vector3(0.35f, 0.35f, 0);
        }

        // waitfornextlevel destroys the bar, and Unity reports destroyed objects as equal to null,
        // so stage two gets a fresh bar here.
        if (GEInstantiateProgressBarTimerGame == null) {
            GEInstantiateProgressBarTimerGame = Instantiate(progressBarTimerGame) as GameObject;
            GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().Level = this.gameObject;
        }

}
    /// <summary>
    /// Draws random entries until one can be played or none is left. The parameter hides the field
    /// of the same name, so the assignment below only changes the local copy.
    /// </summary>
    void LevelCustom(bool nextword) {
        
        if (!EfectoCortar.activeSelf)
            EfectoCortar.SetActive(true);

        // Uses indexes 0 to 2 directly, so this path needs at least three entries.
        if (DIRECTOLEVEL2) {
            aciertos.Add(actualJugadaRespuestas[0]);
            aciertos.Add(actualJugadaRespuestas[1]);
            aciertos.Add(actualJugadaRespuestas[2]);
            StartCoroutine(waitfornextlevel());
        } else {
            // An entry is playable if its id is above 23 and, in easy mode, also below 67.
            if (!finished && nextword) {
            
                // Once no playable entry remains, stage one ends as when the time runs out.
                if (!actualJugadaRespuestas.Exists(j => j.id > 23 && (!leveleasy || j.id < 67))) {
                    MoveToLevel2();
                    return;
                }
                nextword = false;
                // The list is not empty here, because the Exists check above returned early
                // otherwise.
                i = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);
                if (leveleasy) {
                    // Entries below 24 are saved unplayed and removed, so each is saved once.
                    if (actualJugadaRespuestas[i].id > 23 && actualJugadaRespuestas[i].id < 67) {
                        creatingnextword(i);

                    } else if (actualJugadaRespuestas[i].id < 24) {
                        aciertos.Add(actualJugadaRespuestas[i]);
                        actualJugadaRespuestas.RemoveAt(i);
                        LevelCustom(true);
                    } else {
                    
                        // Recurses until a playable id is drawn.
                        LevelCustom(true);
                    }
                } else if (levelhard) {
                    // Hard mode plays every id above 23, so ids of 67 and up are played instead of
                    // redrawn.
                    if (actualJugadaRespuestas[i].id > 23) {
                        creatingnextword(i);
                    } else {
                        aciertos.Add(actualJugadaRespuestas[i]);
                        actualJugadaRespuestas.RemoveAt(i);
                        LevelCustom(true);
                    }
                } else if (leveleasy && levelhard) {
                    Debug.Log("You can't select two difficults");
                } else if (!leveleasy && !levelhard) {
                    Debug.Log("No difficult selected");
                }
            }
        }
    }

    /// <summary>
    /// Hands the chosen entry's answer index, pieces, size and accent flag to a new instance of the
    /// facw prefab. It also passes a back-reference, through which that instance later calls
    /// SavingWord, DestroyWord, Correct or Fail.
    /// </summary>
    void creatingnextword(int i) {
        firstpart = (GameObject)Instantiate(facw);
        firstpart.GetComponent<fallingandcuttingwords>().ansidx = actualJugadaRespuestas[i].indicerespuestacorrecta;

        firstpart.GetComponent<fallingandcuttingwords>().respuestas = actualJugadaRespuestas[i].respuestas;

        firstpart.GetComponent<fallingandcuttingwords>().tamristra = actualJugadaRespuestas[i].tamano;

        firstpart.GetComponent<fallingandcuttingwords>().acentuar = actualJugadaRespuestas[i].acentuar;

        firstpart.GetComponent<fallingandcuttingwords>().lvl1lengua2 = this;
        EfectoCortar.SetActive(true);

    }
    /// <summary>
    /// Keeps the entry now shown; it stays in actualJugadaRespuestas until DestroyWord removes it.
    /// </summary>
    public void SavingWord() {
        aciertos.Add(actualJugadaRespuestas[i]);  
    }
    /// <summary>
    /// Once Update has cleared startGame on timeout, the current word is left in place and the game
    /// moves to stage two. Otherwise the entry at i is removed and the next one is drawn.
    /// </summary>
    public void DestroyWord() {
        
        if(!startGame) {
            MoveToLevel2();
        } else {
            actualJugadaRespuestas.RemoveAt(i);
            if(startGame)
                LevelCustom(true);
        }
    }
    /// <summary>
    /// Stage two needs at least one kept word; with none, the game ends at once.
    /// </summary>
    void MoveToLevel2() {
    
        if (aciertos.Count > 0){
            robot.TextSpeak("¡MUY BIEN! AHORA PASAMOS A REPARTIR LAS PALABRAS OBTENIDAS", 30);
            StartCoroutine(waitfornextlevel());
        } else {
            finishgame();
        }
    }

    /// <summary>
    /// Draws the help menu under a scale-only matrix; the saved matrix is restored at the end, so
    /// other OnGUI code is not scaled.
    /// </summary>
    void OnGUI() {

        if (this._enabledMenu) {
            Matrix4x4 svMat = GUI.matrix; // save current matrix

            // substitute matrix - only scale is altered from standard
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

            // The overlay is twice the reference width and 20 units taller, so it also covers any
            // extra screen width.
            GUI.DrawTexture(new Rect(0, -10, MenuManager.originalWidth * 2, MenuManager.originalHeight + 20), FondoOscuro, ScaleMode.StretchToFill, true, 10.0F);

            GUI.skin = guiSkin;
            // These settings are written into the assigned skin asset itself, so every user of
            // guiSkin sees them.
            GUI.skin.label.fontSize = 60;
            GUI.skin.label.margin.bottom = 0;
            GUI.skin.button.fontSize = 50;
            GUI.skin.button.alignment = TextAnchor.MiddleCenter;
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;

            GUI.DrawTexture(new Rect(X, Y, Ancho, Alto), backGroundTexture, ScaleMode.StretchToFill, true, 10.0F);
            GUI.Label(new Rect(X + 30, Y - 180, Ancho - 60, Alto - 270), message);

            if (helpImage != null)
                GUI.DrawTexture(new Rect(X + 100, Y + 340, Ancho - 200, Alto - 710), helpImage, ScaleMode.StretchToFill, true, 10.0F);

            if (GUI.Button(bRect.rect, "JUGAR")) {
                this._enabledMenu = false;
                ContinueLevel();
            }

            GUI.matrix = svMat; // restore matrix
        }
    }

    /// <summary>
    /// The timer bar and the word's help are removed at once; the menu appears only after 2 s,
    /// which leaves time for the robot's line.
    /// </summary>
    IEnumerator waitfornextlevel() {

        if(firstpart != null)
            firstpart.GetComponent<fallingandcuttingwords>().DesactivarAyuda();

        Destroy(GEInstantiateProgressBarTimerGame);

        yield return new WaitForSeconds(2f);
        _enabledMenu = true;
    }

    /// <summary>
    /// Refills the timer and restarts the base timer from now, then switches the camera, the hearts
    /// and the music to stage two.
    /// </summary>
    void ContinueLevel() {
            // Stage two always works on the head of aciertos.
            i = 0;
            timeLeft = timereset;
            timeGame = timeLeft;
            TimerResetOffset = Time.time;

        if(EfectoCortar != null)
            Destroy(EfectoCortar);

        // The dance sound replaces the game music as the loop for stage two.
        AudioManager.StopMusica();
        AudioManager.AddMusica(danzaHiposSound);
        AudioManager.PlayMusica();
        startGame = true;
        InicializarRecursos(true);
        Level2(true);
    }

    /// <summary>
    /// Serves aciertos[0] to a new Distribution instance. Distribution is expected to call
    /// DestroyWordLevel2 once the word is placed, which repeats this method until aciertos is
    /// empty.
    /// </summary>
    void Level2(bool nextword) {

        if (EfectoCortar != null)
            Destroy(EfectoCortar);

        if (nextword) {
            nextword = false;

            if (aciertos.Count > 0) {

                NextExercise(true);

                todist = true;
                secondpart = (GameObject)Instantiate(distr);
                secondpart.SetActive(true);
                // The pieces are joined with no separator, for example "MAN", "ZA", "NA" gives
                // "MANZANA".
                string palabrita = string.Join(string.Empty, aciertos[i].respuestas.ToArray());
                secondpart.GetComponent<Distribution>().word = palabrita;
                // The entry id is passed as the accent value.
                secondpart.GetComponent<Distribution>().acentuacion = aciertos[i].id;
                secondpart.GetComponent<Distribution>().leveleasy = leveleasy;
                secondpart.GetComponent<Distribution>().hippofaster = hippofaster;
                //nivel
                secondpart.GetComponent<Distribution>().lvl1lengua2 = this;

                //Always the first word of the list. we remove the first one when is right positioned
                    
                
            } else {

                // Both branches set exerciseNow the same way and end the game.
                if (todist) {
                    exerciseNow = exercise;
                    finishgame();
                } else {

                    exerciseNow = exercise;

                    finishgame();
                }
            }
        }
    }

    /// <summary>
    /// Stops the game by forcing timeLeft to 0 with autoFinish set, so Update does not clear
    /// startGame again, then removes the stage-one word and the stage-two fruit and its
    /// distribution if they still exist.
    /// </summary>
    public void finishgame() {

        if (GEInstantiateProgressBarTimerGame != null) {
            Destroy(GEInstantiateProgressBarTimerGame);
        }

        autoFinish = true;
        startGame = true;
        timeLeft = 0f;
        // Also silences the music of either stage before the word and fruit objects are removed.
        AudioManager.Destroy();
        robot.TextSpeak(string.Empty,30);        


        // Each object is checked separately, because either stage may not have been reached.
        if (firstpart != null && firstpart.GetComponent<fallingandcuttingwords>().wordgo != null) {
            Destroy(firstpart.GetComponent<fallingandcuttingwords>().wordgo);
        }

        if (secondpart != null && (secondpart.GetComponent<Distribution>().fruit != null)) {
            Destroy(secondpart.GetComponent<Distribution>().fruit);
        }
        if (secondpart != null) Destroy(secondpart);


    }

    //Destruye la palabra, solo por agilizar el el resto del nivel. Estamos seguros del acierto en el otro nivel
    public void DestroyWordLevel2() {

        // i is 0 in stage two, so the placed word is removed from the head.
        aciertos.RemoveAt(i);
        Level2(true);
    }

    /// <summary>
    /// Records the hit and advances the exercise count with success.
    /// </summary>
    public void Correct() {
        RightPosition();
        NextExercise(true);
    }

    /// <summary>
    /// Records the miss and removes one heart. In stage one, the current word is also scattered and
    /// replaced.
    /// </summary>
    public void Fail(bool PrimeraParte = true) {
        FailExercise();
        NextExercise(false);

        if(firstpart!=null)
            DescartarPalabra(PrimeraParte);
        if (GEInstantiateHeartController != null) {
            GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLive();
        }
    }

    /// <summary>
    /// With PrimeraParte, each child of the word object is thrown; otherwise its grandchildren are.
    /// After 1 s the word is destroyed and the next one is drawn.
    /// </summary>
    public void DescartarPalabra(bool PrimeraParte = true) {

        firstpart.GetComponent<fallingandcuttingwords>().DesactivarAyuda();

        if (firstpart.GetComponent<fallingandcuttingwords>().wordgo.transform.childCount > 0) {

            foreach (Transform child in firstpart.GetComponent<fallingandcuttingwords>().wordgo.transform) {
                if (PrimeraParte)
                    StartCoroutine(TirarFrutaEn (child, (UnityEngine.Random.value * .2f)));
                else {
                    foreach (Transform child2 in child) {
                        StartCoroutine(TirarFrutaEn(child2, (UnityEngine.Random.value * .2f)));            
                    }    
                }
                    
            }            
        }
        StartCoroutine(DestruirPalabraEn(1f));

    }

    private IEnumerator TirarFrutaEn(Transform child, float secs) {


        yield return new WaitForSeconds(0f);


        if(child != null && child.GetComponent<Rigidbody2D>() != null) {

            // Turning off isKinematic lets physics move the piece, and the trigger collider lets
            // it fall through the other objects.
            child.GetComponent<Rigidbody2D>().isKinematic = false;
            child.GetComponent<BoxCollider2D>().isTrigger = true;
            // The impulse has x in [−6, 0] and y in [0, 10], so pieces fly up and to the left with
            // random spin.
            child.GetComponent<Rigidbody2D>().AddForce(new Vector3(UnityEngine.Random.value * -5f - UnityEngine.Random.value, UnityEngine.Random.value * 10f, 0), ForceMode2D.Impulse);
            child.GetComponent<Rigidbody2D>().AddTorque(UnityEngine.Random.value * 500f);
        }
    }

    /// <summary>
    /// After the scatter animation, moves on through DestroyWord, which removes the failed entry.
    /// </summary>
    private IEnumerator DestruirPalabraEn(float secs) {

        yield return new WaitForSeconds(secs);

        // The word object may already be gone; DestroyWord still runs to advance or to move to
        // stage two.
        if (firstpart != null) {
            firstpart.GetComponent<fallingandcuttingwords>().DestruirPalabraErronea();
        }

        DestroyWord();
        
    }


    /// <summary>
    /// Tints the sprite and any direct child named "hipposhead"; other children keep their colour.
    /// </summary>
    private void ChangeColorHippo(GameObject gehippo, Vector4 color) {

        gehippo.GetComponent<SpriteRenderer>().color = color;

        if (gehippo.transform.childCount > 0) {

            foreach (Transform child in gehippo.transform) {
                if (child.gameObject.name == "hipposhead")
                {
                    child.GetComponent<SpriteRenderer>().color = color;
                }
            }
        }
    }


    /// <summary>
    /// Ends the game after a delay.
    /// </summary>
    private IEnumerator AcabarJuegoEn(float secs) {

        yield return new WaitForSeconds(secs);

        finishgame();
        
    }
    public override void Update() {
        // A negative timeLeft, while autoFinish is false, marks the timeout; finishgame sets
        // autoFinish first, so its forced 0 is not treated as a timeout.
        if (timeLeft < 0 && !autoFinish) {
            startGame = false;
        }
        // Once the base class reports finished, finishgame runs 1 s later.
        if (finished) { StartCoroutine(AcabarJuegoEn(1f)); }

        base.Update();
    }

}
