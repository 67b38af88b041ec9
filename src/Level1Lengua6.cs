/*
 * Runs one round-based minigame level in which a swinging tongue on a "bulgo" object has to hit
 * the chain whose word category matches the label in a thought cloud. Start picks the move list
 * for the level, swaps the backgrounds, registers the sounds and calls LevelCustom, which draws
 * the round's correct move, spawns the Picus flyers and the Tribelula chains on looping iTween
 * paths, and then calls InitBulgo to place the bulgo and its cloud. Every frame, Update keeps each
 * chain's segments trailing its head, flips the answer text when a chain turns, swings the tongue
 * and shows hints. A hit reaches Correct or Fail, which go through PararLengua to MovingAllBugs
 * and EndBulgo, and from there to FinishBulgo and DestroyBulgo; DestroyBulgo clears everything and
 * calls LevelCustom again for the next round. The scratch fields T and P hold the item being
 * built, and i holds the current move index that MoveString and the first chain read.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level1Lengua6 : LevelController
{
    /// <summary>
    /// Move list for the running level, assigned in Start; the indexes i, j and idxjugada all point
    /// into this list.
    /// </summary>
    public List<JugadaRespuestasLengua6> actualJugadaRespuestas = new List<JugadaRespuestasLengua6>();
    public GameObject geBulgo, gePicus;
    /// <summary>
    /// bulgo is created anew each round by InitBulgo and destroyed by DestroyBulgo or ExitGame;
    /// bulgoTongue is its child named "Tongue", found by name right after it is created.
    /// </summary>
    GameObject bulgo, bulgoTongue;
    JugadasLevelLengua6 jugadasLevel;

    /// <summary>
    /// Acts as a one-shot trigger: Update clears it as soon as a swing starts, and InitBulgo or
    /// WaitForTongue sets it again to begin the next swing.
    /// </summary>
    public bool moveTongue;
    Quaternion TongueInitRot;
    /// <summary>
    /// Seconds for each half of a tongue swing, so a full swing lasts twice this;
    /// TongueInitVelocity keeps the value from Start so WaitForRestoreStars can put it back.
    /// </summary>
    public float TongueVelocity = 0.5f;
    public float TongueInitVelocity;
    /// <summary>
    /// EndBulgo reads these two flags to choose between the dazed-eyes shake and the eat animation;
    /// DestroyBulgo and ExitGame set both back to false.
    /// </summary>
    public bool bad = false;
    public bool good = false;
    /// <summary>
    /// One-shot trigger for the shake sequence in Update; EndBulgo sets it on a bad result.
    /// </summary>
    bool moveBulgo;
    public GameObject geCloud;
    GameObject cloud;

    public int NumberOfPicus = 2;
    List<Picus> PicusList = new List<Picus>();
    /// <summary>
    /// One flyer: its GameObject, a closed path whose last point equals its first, and the
    /// off-screen point that MovingAllBugs later sends it to.
    /// </summary>
    public struct Picus
    {
        public GameObject picus;
        public Vector3[] PicusPath;
        public Vector3 ExitWay;
    }
    /// <summary>
    /// Length of each Picus path array; MakingPath fills indexes 1 to Length-2 at random and copies
    /// index 0 into the last slot so the loop closes.
    /// </summary>
    public int PicusPathPoints = 4;
    public float PicusSpeed = 15f;
    /// <summary>
    /// Scratch value filled by CreatingEnemies and MakingPath(2); it is the value passed to iTween
    /// as oncompleteparams, so ChangingPicusDelay gets this path.
    /// </summary>
    public Picus P = new Picus();
    public GameObject PicusRemove;

    public AudioManager AudioManager;
    public AudioClip hitSound;
    public AudioClip failSound;
    public AudioClip lenguetazoSound;
    public AudioClip moscasSound;
    public AudioClip vomitarSound;
    public AudioClip cogerEstrellaSound;
    public AudioClip salpicaduraEstrellaSound;
    public AudioClip gameMusic;

    public GameObject geHeadTri, geBackTri, geTailTri;
    GameObject HeadTri, backTri, tailTri;
    GameObject GETextAnswer;
    public int NumberOfTribelulas = 4;
    List<Tribelulas> TribelulasList = new List<Tribelulas>();
    /// <summary>
    /// One answer chain: tribelula[0] is the head, 1..n are body segments that carry one answer
    /// each, and the last entry is the tail; idxjugada is the move in actualJugadaRespuestas, and
    /// left/right record which way the text was last laid out.
    /// </summary>
    public struct Tribelulas
    {
        public GameObject[] tribelula;
        public Vector3[] tribelulaPath;
        public Vector3 exitWay;
        public int idxjugada;
        public bool left;
        public bool right;
    }
    /// <summary>
    /// Length of each chain's path array; index 0 is the entry point, and the last index is set
    /// equal to it after Paths runs.
    /// </summary>
    public int TribelulasPathPoints = 4;
    public float TribelulasSpeed = 15f;
    /// <summary>
    /// Scratch chain being built; CreatingTribelulas, MakingTriPath, Paths and MakingPath(1) all
    /// write into it, so only one chain can be under construction at a time.
    /// </summary>
    public Tribelulas T = new Tribelulas();
    public GameObject TribelulasRemove;
    public GameObject WaterSplash;
    GameObject ws;

    public bool ScareAway = false;
    public GameObject GEHeartController;
    public GameObject GEInstantiateHeartController;
    public GameObject geStar;
    GameObject star;
    public GameObject geWater;
    GameObject water;
    /// <summary>
    /// True while a star spawned by CreatingStars is on screen; EndBulgo clears it when it shrinks
    /// the star away.
    /// </summary>
    bool showstar;
    GameObject s;
    public bool touch = false;

    GameObject fondo, fondo2, fondo2Top;
    /// <summary>
    /// Viewport x of the bulgo, chosen in BulgoInitPos; InitBulgo reads it right afterwards to pick
    /// the side and offset for the cloud, so BulgoInitPos has to run first.
    /// </summary>
    float x;
    /// <summary>
    /// Offset from the camera to the background; its z is passed as depth to every
    /// ViewportToWorldPoint call, so spawned objects land on the background's plane.
    /// </summary>
    Vector3 distance;
    /// <summary>
    /// Index of the round's correct move, set in LevelCustom; MoveString and the first
    /// CreatingTribelulas call read it.
    /// </summary>
    int i;
    GameObject geLevel;
    Vector3 lastPositionHead, lastPositionTail;
    /// <summary>
    /// tipopalabra of the correct move, copied onto every segment's
    /// BadHitControllerLengua6.jugadaCorrecta.
    /// </summary>
    int correctMove;
    /// <summary>
    /// Path pattern number from 1 to 5; it is drawn only when the first chain of a round is built,
    /// and the later chains reuse the same value.
    /// </summary>
    int r;

    public GameObject progressBarTimerGame;
    GameObject GEInstantiateProgressBarTimerGame;

    public Sprite backgroundLevel, backgroundLevelTop;
    Sprite backgroundOld;

    public GameObject hitEffect;
    public GameObject failEffect;

    /// <summary>
    /// While these stay true, Update shows the matching hint text; nothing in this class sets them
    /// to false.
    /// </summary>
    public bool NoHaSidoPresionadoBulgo = true;
    public bool NoHaSidoSoltadaLengua = true;

	public Animator AnimacionLengua;
    bool showHelp;
	public GameObject GOTextoEfimero;
	/// <summary>
	/// Select which hint Update shows: not pressing gives the aiming hint, and pressing without
	/// releasing gives the release hint; DestroyBulgo resets both each round.
	/// </summary>
	public bool PresionandoBulgo = false;
	public bool SoltandoLengua   = false;
    /// <summary>
    /// Until this is set, Update counts no touches and never calls NoButton.
    /// </summary>
    public bool firstTouch = false;
    /// <summary>
    /// Delay that EsperarSalpicaduraEstrella waits before its splash; CreatingStars sets it just
    /// before starting the coroutine.
    /// </summary>
    float TiempoEsperaEstrella = 0;
    /// <summary>
    /// Order matters here: base.Start runs first, the move list is chosen before LevelCustom
    /// indexes it, distance is computed before any spawn uses it, and the FX are registered before
    /// anything calls PlayFX.
    /// </summary>
    public override void Start()
    {
        base.Start();
        
        this.startGame = true;

        // The shared instance is reset before one of its lists is taken, so every start of the
        // level begins from a reset move set.
        jugadasLevel = JugadasLevelLengua6.getInstance();
        jugadasLevel.ResetJugadasLevel();

        // Levels 3 and 4 share LevelMoves3; any other level value keeps whatever list the field
        // already held.
        if (this.level == 1)
        {
            actualJugadaRespuestas = jugadasLevel.LevelMoves1;
        }
        if (this.level == 2)
        {
            actualJugadaRespuestas = jugadasLevel.LevelMoves2;
        }
        if (this.level == 3 || this.level == 4)
        {
            actualJugadaRespuestas = jugadasLevel.LevelMoves3;
        }
        
        GEInstantiateProgressBarTimerGame = (GameObject)Instantiate(this.progressBarTimerGame);
        // The timer bar gets this level's GameObject so it can report back to it.
        GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().Level = this.gameObject;

       
        
            // The current fondo_level sprite is saved so ExitGame can restore it, and then cleared
            // while this level's two sprites go on fondo_level2 and its top layer.
            fondo = GameObject.Find("fondo_level");
            backgroundOld = fondo.GetComponent<SpriteRenderer>().sprite;

            fondo.GetComponent<SpriteRenderer>().sprite = null;
            fondo2 = GameObject.Find("fondo_level2");
            fondo2.GetComponent<SpriteRenderer>().sprite = this.backgroundLevel;
            fondo2Top = GameObject.Find("fondo_level2_Top");
            fondo2Top.GetComponent<SpriteRenderer>().sprite = this.backgroundLevelTop;
            
        // Must be computed before LevelCustom, because every spawn and path position uses
        // distance.z as its depth.
        distance = fondo.transform.position - Camera.main.transform.position;
        // Scene object named "Level", used as iTween's onCompleteTarget so that the
        // ChangingPicusDelay and ChangingTriDelay callbacks are sent to it by name.
        geLevel = GameObject.Find("Level");

        this.PuntuacionGameObject.transform.localScale = new Vector3(0.2657775f, 0.2657775f, 0f);

        GEInstantiateHeartController = (GameObject)Instantiate(this.GEHeartController);
        GEInstantiateHeartController.transform.parent = this.gameObject.transform;
        GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;

        this.AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
        this.AudioManager.AddFX("Fail", this.failSound, 1f);
        this.AudioManager.AddFX("Hit", this.hitSound, 1f);
        this.AudioManager.AddFX("Lenguetazo", this.lenguetazoSound, 1f);
        // "Moscas" is a looping toggle rather than a one-shot FX; CreatingEnemies turns it on and
        // Run turns it off.
        this.AudioManager.AddToggle("Moscas", this.moscasSound, 0.15f);
        this.AudioManager.AddFX("Vomitar", this.vomitarSound, 1f);
        this.AudioManager.AddFX("CogerEstrella", this.cogerEstrellaSound, 1f);
        this.AudioManager.AddFX("SalpicarEstrella", this.salpicaduraEstrellaSound, 0.1f);
        this.AudioManager.AddMusica(this.gameMusic);
        this.AudioManager.PlayMusica();

        TongueInitVelocity = TongueVelocity;

        // Builds the first round; LevelCustom only acts while the base class's exercise differs
        // from exerciseNow.
        LevelCustom(true);

        // First hint after 3 s; after that, Update consumes showHelp and re-arms it every 2 s.
        StartCoroutine(WaitForHelp(3f));
    }

    /// <summary>
    /// While waitToFinish is false it counts touches, drives the chains, tongue, shake and hints;
    /// once waitToFinish is true it only stops each chain head's path movement.
    /// </summary>
    public override void Update()
    {
        if (!waitToFinish)
        {
            base.Update();

            
            Vector3 v3;
            // Counts only touches that are still active, and only after firstTouch; when none are
            // left, NoButton is called on the bulgo on every such frame.
            int touches = 0;
            foreach (Touch t in Input.touches)
            {
                if (t.phase != TouchPhase.Canceled && t.phase != TouchPhase.Ended && firstTouch)
                {
                    touches++;
                }
            }

            if (touches == 0 && firstTouch)
            {
                bulgo.GetComponent<BulgoControllerLengua6>().NoButton();
            }

            
            // Only the head is moved by tweens; each following segment k is pulled onto the line
            // from segment k-1 toward itself at 1.2 times its own y scale, so the body trails like
            // a rope. With a segment y scale of 0.25 it is kept 0.3 units from its predecessor.
            // Chains whose container has been given a parent are skipped.
            for (var j = 0; j < TribelulasList.Count; j++)
            {
                // Tribelulas is a struct, so this is a copy; the left/right flags changed by
                // FacingWords only persist because the result is written back into the list.
                Tribelulas t = new Tribelulas();
                t = TribelulasList[j];
                if (t.tribelula[0] != null && t.tribelula[0].transform.parent.transform.parent == null)
                {
                    for (var k = 0; k < t.tribelula.Length; k++)
                    {
                        if (k != 0)
                        {
                            Vector3 d;
                            d = t.tribelula[k].transform.position - t.tribelula[k - 1].transform.position;
                            v3 = d.normalized;
                            d = t.tribelula[k].transform.localScale;
                            v3 = v3 * d.y * 1.2f;
                            t.tribelula[k].transform.position = v3 + t.tribelula[k - 1].transform.position;
                        }
                    }

                    // The head points away from the first body segment; the tail is turned a
                    // further 180° so it points away from the segment before it.
                    FacingSprite(t.tribelula[0], t.tribelula[1], false);
                    FacingSprite(t.tribelula[t.tribelula.Length - 1], t.tribelula[t.tribelula.Length - 2], true);
                    TribelulasList[j] = FacingWords(1f, t);
                }
            }

            // A swing rotates the tongue to the bulgo's z plus 80° over TongueVelocity, then to z
            // minus 80° after the same delay, while TongueSprite's alpha ping-pongs to 0.4. With
            // 0.5 s the swing takes 1 s and WaitForTongue re-arms it after 1 s.
            if (this.moveTongue && !touch)
            {
                moveTongue = false;
                LeanTween.rotate(bulgoTongue.gameObject, new Vector3(0f, 0f, bulgo.transform.localEulerAngles.z + 80), TongueVelocity);
                LeanTween.rotate(bulgoTongue.gameObject, new Vector3(0f, 0f, bulgo.transform.localEulerAngles.z - 80), TongueVelocity).setDelay(TongueVelocity);
                foreach (Transform child in bulgoTongue.transform)
                {
                    if (child.gameObject.name.Equals("TongueSprite"))
                    {
                        LeanTween.alpha(child.gameObject, 0.4f, TongueVelocity * 0.5f).setLoopPingPong();
                    }
                }
                StartCoroutine(WaitForTongue(TongueVelocity * 2));
            }

            // Six 0.05 s moves, each starting 0.05 s after the previous one, alternate between
            // points offset by ±(0.05, 0.01) from the position at this frame; the whole shake
            // takes 0.3 s and puts z at 0.
            if(moveBulgo)
            {
                moveBulgo = false;
                LeanTween.move(bulgo, new Vector3(bulgo.transform.position.x + 0.05f, bulgo.transform.position.y + 0.01f, 0f), 0.05f);
                LeanTween.move(bulgo, new Vector3(bulgo.transform.position.x - 0.05f, bulgo.transform.position.y - 0.01f, 0f), 0.05f).setDelay(0.05f);
                LeanTween.move(bulgo, new Vector3(bulgo.transform.position.x + 0.05f, bulgo.transform.position.y + 0.01f, 0f), 0.05f).setDelay(0.1f);
                LeanTween.move(bulgo, new Vector3(bulgo.transform.position.x - 0.05f, bulgo.transform.position.y - 0.01f, 0f), 0.05f).setDelay(0.15f);
                LeanTween.move(bulgo, new Vector3(bulgo.transform.position.x + 0.05f, bulgo.transform.position.y + 0.01f, 0f), 0.05f).setDelay(0.2f);
                LeanTween.move(bulgo, new Vector3(bulgo.transform.position.x - 0.05f, bulgo.transform.position.y - 0.01f, 0f), 0.05f).setDelay(0.25f);
            }
			// showHelp is consumed whether or not a text is shown and is re-armed after 2 s, so
			// the hints keep coming until the player's flags change. The int Random.Range calls
			// give an x offset of -1 or 0, a y offset of 1 and a tilt of -5 to 4 degrees.
			if (!PresionandoBulgo)
			{
                if (showHelp)
                {
                    showHelp = false;
                    if (NoHaSidoPresionadoBulgo)
                    {
                        GameObject GEnteEfimero = (GameObject)Instantiate(GOTextoEfimero, bulgo.transform.position + 2 * bulgo.transform.forward + new Vector3(UnityEngine.Random.Range(-1, 1), Random.Range(1, 2), 0f), Quaternion.Euler(0, 0, UnityEngine.Random.Range(-5, 5)));
						GEnteEfimero.GetComponent<TextoEfimero>().Inicializar("Tócame para\napuntar", 1f);
                    }
                    StartCoroutine(WaitForHelp(2f));
                }
			}
			else if (!SoltandoLengua)
			{
                if (showHelp)
                {
                    showHelp = false;
                    if (NoHaSidoSoltadaLengua)
                    {
                        GameObject GEnteEfimero = (GameObject)Instantiate(GOTextoEfimero, bulgo.transform.position + 2 * bulgo.transform.forward + new Vector3(UnityEngine.Random.Range(-1, 1), Random.Range(1, 2), 0f), Quaternion.Euler(0, 0, UnityEngine.Random.Range(-5, 5)));
						GEnteEfimero.GetComponent<TextoEfimero>().Inicializar("Suelta para\nlanzar lengua", 1f);
                    }
                    StartCoroutine(WaitForHelp(2f));
                }				
			}
        }
		else
		{
            // After the level has finished, the chain heads are frozen on their paths.
            for (var j = 0; j < TribelulasList.Count; j++)
            {
                Tribelulas t = new Tribelulas();
                t = TribelulasList[j];
                if (t.tribelula[0].gameObject != null)
                {
                    iTween.Stop(t.tribelula[0].gameObject);
                }
            }
		}
    }


    IEnumerator WaitForHelp(float sec)
    {
        yield return new WaitForSeconds(sec);
        showHelp = true;
    }

    /// <summary>
    /// The swing is re-armed only if the player is not touching, so the tongue stays where it is
    /// while held.
    /// </summary>
    IEnumerator WaitForTongue(float sec)
    {
        yield return new WaitForSeconds(sec);
        if (!touch)
        {
            moveTongue = true;
        }
    }

    /// <summary>
    /// The angle comes from the xy direction s1 minus s2. For a direction of (0,1) a head gets 90°
    /// and a tail gets -90°. When both objects share a position the direction is zero and the
    /// rotation is left as it was.
    /// </summary>
    void FacingSprite(GameObject s1, GameObject s2, bool tail)
    {
        Vector3 direction = s1.transform.position - s2.transform.position;
        direction = new Vector3(direction.x, direction.y, 0);
        direction.Normalize();

        if (direction != Vector3.zero)
        {
            float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;

            if (!tail)
            {
                s1.transform.localEulerAngles = new Vector3(0f, 0f, angle);
            }
            else
            {
                s1.transform.localEulerAngles = new Vector3(0f, 0f, angle - 180);
            }
        }
    }

    /// <summary>
    /// Lays the answers out along the body according to heading: with the head's z angle between
    /// 110 and 260 they go in list order from segment 1, otherwise in reverse. The left/right flags
    /// make this run once per change of heading rather than every frame. The struct is returned
    /// because the caller's copy has to be replaced.
    /// </summary>
    Tribelulas FacingWords(float sec, Tribelulas tribe)
    {
        // For example, a head at 180° takes this branch, while 30° or 300° takes the other one.
        if (tribe.tribelula[0].transform.eulerAngles.z > 110 && tribe.tribelula[0].transform.eulerAngles.z < 260)
        {
            if (!tribe.left)
            {
                tribe.left = true;
                if (tribe.right)
                {
                    tribe.right = false;
                }
                // For answers A, B, C this gives segment 1 = A, 2 = B, 3 = C; the other branch
                // gives 1 = C, 2 = B, 3 = A.
                for (var i = 0; i < actualJugadaRespuestas[tribe.idxjugada].respuestas.Count; i++)
                {
                    if (tribe.tribelula[i + 1].transform.childCount > 0)
                    {
                        foreach (Transform child in tribe.tribelula[i + 1].transform)
                        {
                            // A text that is still fading from an earlier flip is skipped; the new
                            // one is hidden almost at once, replaced, and faded back in over 0.4 s
                            // after a 0.4 s delay.
                            if (child.gameObject.name.Equals("answertext") && !LeanTween.isTweening(child.gameObject))
                            {
                                GETextAnswer = child.gameObject;
                                LeanTween.alpha(child.gameObject, 0f, 0.0005f);
                                GETextAnswer.GetComponent<TextMesh>().text = Utils.getInstance().ResolveTextSize(actualJugadaRespuestas[tribe.idxjugada].respuestas[i], 20);
                                LeanTween.alpha(child.gameObject, 1f, 0.4f).setDelay(0.4f);
                            }
                        }
                    }
                }
            }
        }
        else
        {
            if (!tribe.right)
            {
                tribe.right = true;
                if (tribe.left)
                {
                    tribe.left = false;
                }
                var i = 1;
                for (var j = actualJugadaRespuestas[tribe.idxjugada].respuestas.Count - 1; j > -1; j--)
                {
                    if (tribe.tribelula[i].transform.childCount > 0)
                    {
                        foreach (Transform child in tribe.tribelula[i].transform)
                        {
                            if (child.gameObject.name.Equals("answertext") && !LeanTween.isTweening(child.gameObject))
                            {
                                GETextAnswer = child.gameObject;
                                LeanTween.alpha(child.gameObject, 0f, 0.0005f);
                                GETextAnswer.GetComponent<TextMesh>().text = Utils.getInstance().ResolveTextSize(actualJugadaRespuestas[tribe.idxjugada].respuestas[j], 20);
                                LeanTween.alpha(child.gameObject, 1f, 0.4f).setDelay(0.4f);
                            }
                        }
                    }
                    i += 1;
                }
            }
        }
        return tribe;
    }

    /// <summary>
    /// Runs only when the base class reports a new exercise and nextword is true. It draws the
    /// correct move, tops the Picus and chains up to their counts, and then spawns the bulgo. Since
    /// DestroyBulgo empties both lists first, a full set is built each round.
    /// </summary>
    void LevelCustom(bool nextword)
    {
        if (exercise != exerciseNow && nextword)
        {                       
            nextword = false;

            // Random.Range with ints excludes the upper bound, so i runs from 0 to Count-1; an
            // empty list makes the indexing below throw.
            i = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);
            correctMove = actualJugadaRespuestas[i].tipopalabra;

            if (PicusList.Count < NumberOfPicus)
            {
                while (PicusList.Count < NumberOfPicus)
                {
                    CreatingEnemies();
                }
            }

            // The first chain always uses i, so at least one chain carries the correct category;
            // every later chain gets a separately drawn distractor index.
            if (TribelulasList.Count < NumberOfTribelulas)
            {
                while (TribelulasList.Count < NumberOfTribelulas)
                {
                    if (TribelulasList.Count != 0)
                    {
                        // For correct moves 5 to 23 the distractor index comes from NewIdx,
                        // limited to the same group (5–6, 7–9, 10–11, 12–14, 15–17, 18–20, 21–23).
                        // For moves 1 to 4 there is no case, so the random j from the whole list
                        // is kept. For example, with correctMove 8, j is redrawn until its
                        // tipopalabra is 7, 8 or 9.
                        int j = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);
                        switch (correctMove)
                        {
                            case 5:
                            case 6:
                                if (actualJugadaRespuestas[j].tipopalabra != 5 || actualJugadaRespuestas[j].tipopalabra != 6)
                                {
                                    j = NewIdx(correctMove, 5, 6, 0);
                                }
                                break;
                            case 7:
                                //1ªCONJUGACION
                            case 8:
                                //2ªCONJUGACION
                            case 9:
                                //3ªCONJUGACION
                                if (actualJugadaRespuestas[j].tipopalabra != 7 || actualJugadaRespuestas[j].tipopalabra != 8 || actualJugadaRespuestas[j].tipopalabra != 9)
                                {
                                    j = NewIdx(correctMove, 7, 8, 9);
                                }
                                break;
                            case 10:
                                //SINGULAR
                            case 11:
                                //PLURAL
                                if (actualJugadaRespuestas[j].tipopalabra != 10 || actualJugadaRespuestas[j].tipopalabra != 11)
                                {
                                    j = NewIdx(correctMove, 10, 11, 0);
                                }
                                break;
                            case 12:
                                //1ªPERSONA
                            case 13:
                                //2ªPERSONA
                            case 14:
                                //3ªPERSONA
                                if (actualJugadaRespuestas[j].tipopalabra != 12 || actualJugadaRespuestas[j].tipopalabra != 13 || actualJugadaRespuestas[j].tipopalabra != 14)
                                {
                                    j = NewIdx(correctMove, 12, 13, 14);
                                }
                                break;
                            case 15:
                                //INFINITIVOS
                            case 16:
                                //GERUNDIOS
                            case 17:
                                //PARTICIPIO
                                if (actualJugadaRespuestas[j].tipopalabra != 15 || actualJugadaRespuestas[j].tipopalabra != 16 || actualJugadaRespuestas[j].tipopalabra != 17)
                                {
                                    j = NewIdx(correctMove, 15, 16, 17);
                                }
                                break;
                            case 18:
                                //PRESENTE
                            case 19:
                                //PASADO
                            case 20:
                                //FUTURO
                                if (actualJugadaRespuestas[j].tipopalabra != 18 || actualJugadaRespuestas[j].tipopalabra != 19 || actualJugadaRespuestas[j].tipopalabra != 20)
                                {
                                    j = NewIdx(correctMove, 18, 19, 20);
                                }
                                break;
                            case 21:
                                //INDICATIVO
                            case 22:
                                //SUBJUNTIVO
                            case 23:
                                //IMPERATIVO
                                if (actualJugadaRespuestas[j].tipopalabra != 21 || actualJugadaRespuestas[j].tipopalabra != 22 || actualJugadaRespuestas[j].tipopalabra != 23)
                                {
                                    j = NewIdx(correctMove, 21, 22, 23);
                                }
                                break;
                        }

                        CreatingTribelulas(j);
                    }
                    else
                    {
                        CreatingTribelulas(i);
                    }
                }
            }

            InitBulgo();
        }
    }

    /// <summary>
    /// Redraws a random index until its tipopalabra equals n1 or n2, or also n3 when n3 is not 0,
    /// which marks a two-value group. The list needs at least one entry of that group, or the loop
    /// keeps drawing; the correct move itself can be drawn again.
    /// </summary>
    int NewIdx(int corrmov,int n1,int n2,int n3)
    {
        var j = 0;
        if (n3 != 0)
        {
            j = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);
            while (actualJugadaRespuestas[j].tipopalabra != n1 && actualJugadaRespuestas[j].tipopalabra != n2 && actualJugadaRespuestas[j].tipopalabra != n3)
            {
                j = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);
            }
        }
        else
        {
            j = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);
            while (actualJugadaRespuestas[j].tipopalabra != n1 && actualJugadaRespuestas[j].tipopalabra != n2)
            {
                j = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);
            }
        }
        return j;
    }

    /// <summary>
    /// Creates the bulgo, places it through BulgoInitPos, finds its tongue, attaches the thought
    /// cloud with the round's label on the side facing the screen centre, starts the swing and the
    /// scale pulse, and after 1 s detaches the cloud and may spawn a star.
    /// </summary>
    void InitBulgo()
    {
        bulgo = (GameObject)Instantiate(geBulgo);
        bulgo.GetComponent<BulgoControllerLengua6>().lvl1 = this;
        Vector3 finalPos = BulgoInitPos();
        
        if (bulgo.gameObject.transform.childCount > 0)
        {
            foreach (Transform child in bulgo.transform)
            {
                if (child.transform.name.Equals("Tongue"))
                {
                    bulgoTongue = child.gameObject;
                }
            }
        }

        cloud = (GameObject)Instantiate(geCloud);
        // The cloud is made a child so it follows the bulgo's 0.3 s slide; WaitForCreatingStars
        // detaches it a second later, after which it no longer follows the bulgo's pulsing scale.
        cloud.transform.parent = bulgo.transform;

        string m = MoveString();

        // The x bands put the cloud toward the screen centre: 0.1 or less puts it 1.5 right and
        // 0.5 down, up to 0.5 puts it 1 right, up to 0.9 puts it 1 left, and above that 1.5 left
        // and 0.5 down. For x = 0.7 the cloud sits at bulgo.x - 1 and opens to the left.
        if (x <= 0.1f)
        {
            cloud.transform.position = new Vector3(bulgo.transform.position.x + 1.5f, bulgo.transform.position.y - 0.5f, bulgo.transform.position.z);
            cloud.GetComponent<NubePensamientoController>().Abrir(new Vector2(0f, 0f), m, LadoPantalla.Derecha);
        }
        else if (x > 0.1f && x <= 0.5f)
        {
            cloud.transform.position = new Vector3(bulgo.transform.position.x + 1f, bulgo.transform.position.y, bulgo.transform.position.z);
            cloud.GetComponent<NubePensamientoController>().Abrir(new Vector2(0f, 0f), m, LadoPantalla.Derecha);
        }
        else if (x > 0.5f && x <= 0.9f)
        {
            cloud.transform.position = new Vector3(bulgo.transform.position.x - 1f, bulgo.transform.position.y, bulgo.transform.position.z);
            cloud.GetComponent<NubePensamientoController>().Abrir(new Vector2(0f, 0f), m, LadoPantalla.Izquierda);
        }
        else
        {
            cloud.transform.position = new Vector3(bulgo.transform.position.x - 1.5f, bulgo.transform.position.y - 0.5f, bulgo.transform.position.z);
            cloud.GetComponent<NubePensamientoController>().Abrir(new Vector2(0f, 0f), m, LadoPantalla.Izquierda);
        }

        LeanTween.move(bulgo, finalPos, 0.3f);
        moveTongue = true;
        // The scale pulse to 0.26 ping-pongs for as long as the bulgo exists; DestroyBulgo removes
        // the object.
        LeanTween.scale(bulgo, new Vector3(0.26f, 0.26f, 0.26f), 2f).setEase(LeanTweenType.easeInQuad).setLoopPingPong();

        StartCoroutine(WaitForCreatingStars(1f));
    }

    IEnumerator WaitForCreatingStars(float sec)
    {
        yield return new WaitForSeconds(sec);
        cloud.transform.parent = null;                
        CreatingStars();
    }

    /// <summary>
    /// Draws x from 0 to 1. Below 0.1 the bulgo is tilted to 215.66°, above 0.9 to 310°, and in
    /// between it keeps the prefab's rotation. It returns the world point at viewport (x, 0.02),
    /// near the bottom edge, on the background plane.
    /// </summary>
    Vector3 BulgoInitPos()
    {
        x = UnityEngine.Random.Range(0f, 1f);        
        if (x < 0.1f)
        {
            bulgo.transform.localRotation = Quaternion.Euler(0, 0, 215.66f);
        }
        else if (x > 0.9f)
        {
            bulgo.transform.localRotation = Quaternion.Euler(0, 0, 310f);
        }
        Vector3 position = Camera.main.ViewportToWorldPoint(new Vector3(x, 0.02f, distance.z));
        return position;
    }

    /// <summary>
    /// Closes the cloud, then shows the bad or good reaction from the flags, shrinks any visible
    /// star, and schedules FinishBulgo after 0.5 s. Both flags are checked independently, so both
    /// reactions run if both are set.
    /// </summary>
    public void EndBulgo()
    {
        cloud.GetComponent<NubePensamientoController>().Cerrar(true);

        if (this.bad)
        {
            if (bulgo.gameObject.transform.childCount > 0)
            {
                foreach(Transform child1 in bulgo.transform)
                {
                    // Every child whose name starts with "Ojo" under GroguiEyes is switched on for
                    // the dazed look.
                    if (child1.transform.name.Equals("GroguiEyes") && child1.gameObject.transform.childCount > 0)
                    {
                        foreach(Transform child2 in child1.transform)
                        {
                            if (child2.transform.name.StartsWith("Ojo"))
                            {
                                child2.GetComponent<SpriteRenderer>().enabled = true;
                            }
                        }
                    }
                }
            }
            moveBulgo = true;
        }
        if(this.good)
        {
            // The "eat" trigger is sent to the animator found at Tongue/TongueSprite/Good, and the
            // HappyEyes sprite is enabled.
            if (bulgo.gameObject.transform.childCount > 0)
            {
                foreach (Transform child4 in bulgo.transform)
                {
                    if (child4.transform.name.Equals("Tongue"))
                    {
                        if (child4.gameObject.transform.childCount > 0)
                        {
                            foreach (Transform child3 in child4.transform)
                            {
                                if (child3.transform.name.Equals("TongueSprite"))
                                {
                                    if (child3.gameObject.transform.childCount > 0)
                                    {
                                        foreach (Transform child1 in child3.transform)
                                        {
                                            if (child1.transform.name.Equals("Good"))
                                            {
                                                child1.GetComponent<Animator>().SetTrigger("eat");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (child4.transform.name.Equals("HappyEyes"))
                    {
                        child4.GetComponent<SpriteRenderer>().enabled = true;
                    }
                }
            }
        } 
        if(showstar)
        {
            showstar = false;
            if (star.gameObject != null)
            {
                LeanTween.cancel(star.gameObject);
                // The star shrinks over 0.5 s, but DestroyingStars removes it after 0.1 s.
                LeanTween.scale(star, new Vector3(0f, 0f, 0f), 0.5f).setEase(LeanTweenType.easeInExpo);
                StartCoroutine(DestroyingStars(0.1f));
            }
        }
        
        StartCoroutine(FinishBulgo(0.5f));
    }

    /// <summary>
    /// Timeline from EndBulgo: at 0.5 s the bulgo slides to y 0 over 0.5 s at its current x, and at
    /// 1.5 s DestroyBulgo runs.
    /// </summary>
    IEnumerator FinishBulgo(float sec)
    {
        yield return new WaitForSeconds(sec);
        LeanTween.move(bulgo, new Vector3(bulgo.transform.position.x, 0f, 0f), 0.5f);
        StartCoroutine(DestroyBulgo(1f));
    }

    /// <summary>
    /// Ends the round: the input flags are reset so the hints and touch logic start over, every
    /// Picus and each chain's container (the head's parent, holding all its segments) is destroyed,
    /// and both lists are cleared so LevelCustom's top-up loops rebuild from zero.
    /// </summary>
    IEnumerator DestroyBulgo(float sec)
    {
        yield return new WaitForSeconds(sec);
        Destroy(cloud);
        Destroy(bulgo);

        PresionandoBulgo = false;
		SoltandoLengua = false;
        touch = false;

        bad = false;
        good = false;

        for (var j = 0; j < PicusList.Count; j++)
        {
            Destroy(PicusList[j].picus.gameObject);
        }
        PicusList.Clear();

        for (var j = 0; j < TribelulasList.Count; j++)
        {
            if (TribelulasList[j].tribelula[0] != null)
            {
                Destroy(TribelulasList[j].tribelula[0].transform.parent.gameObject);
            }
        }

        TribelulasList.Clear();

        // Builds the next round only if the base class now reports an exercise different from
        // exerciseNow.
        LevelCustom(true);
    }

    /// <summary>
    /// The name uses the count after Add, giving Picus1, Picus2, and so on. MakingPath(2) puts the
    /// flyer off screen and tweens it to the path start over 1 s, which matches the 1 s delay
    /// before iTween starts the path.
    /// </summary>
    void CreatingEnemies()
    {
        P = new Picus();
        P.picus = (GameObject)Instantiate(gePicus);
        PicusList.Add(P);
        P.picus.name = "Picus" + PicusList.Count;
        P.picus.gameObject.GetComponent<BadHitControllerLengua6>().lvl1 = this;

        P.PicusPath = new Vector3[PicusPathPoints];
        P.ExitWay = new Vector3(0, 0, 0);

        MakingPath(2);
        iTween.MoveTo(P.picus, iTween.Hash("path", P.PicusPath, "speed", PicusSpeed, "easetype", "linear", "delay", 1f, "onComplete", "ChangingPicusDelay", "oncompleteparams", P, "onCompleteTarget", geLevel));


        this.AudioManager.SetToggle("Moscas", true);
    }

    /// <summary>
    /// Runs once after the first, delayed pass and restarts the same path in looping mode; since
    /// the last point equals the first, the loop has no jump.
    /// </summary>
    void ChangingPicusDelay(Picus Pi)
    {
        iTween.Stop(Pi.picus);
        iTween.MoveTo(Pi.picus, iTween.Hash("path", Pi.PicusPath, "speed", PicusSpeed, "easetype", "linear", "loopType", "loop"));

    }

    /// <summary>
    /// Convert.ToInt32 rounds x from [0,1] to pick a side: values under 0.5 give 0, the left side,
    /// and values over 0.5 give 1, the right side. The entry point is at viewport x -0.3 or 1.3,
    /// and the first path point is at 0.2 or 0.8 with a height of 0.5 to 0.8. Type 1 writes into T
    /// and type 2 into P.
    /// </summary>
    void MakingPath(int type)
    {
        Vector3 v31;
        Vector3 v32;
        float x = UnityEngine.Random.Range(0f, 1f);
        var r = System.Convert.ToInt32(x);
        float y = UnityEngine.Random.Range(0.5f, 0.8f);
        if (r == 0)
        {
            v31 = Camera.main.ViewportToWorldPoint(new Vector3(0.2f, y, distance.z));
            v32 = Camera.main.ViewportToWorldPoint(new Vector3(-0.3f, 0.5f, distance.z));
        }
        else
        {
            v31 = Camera.main.ViewportToWorldPoint(new Vector3(0.8f, y, distance.z));
            v32 = Camera.main.ViewportToWorldPoint(new Vector3(1.3f, 0.5f, distance.z));
        }

        if (type == 1)
        {
            T.tribelula[0].transform.position = v32;
            LeanTween.move(T.tribelula[0], v31, 1f);
        }
        else if (type == 2)
        {
            P.picus.transform.position = v32;
            LeanTween.move(P.picus, v31, 1f);
        }

        if (type == 1)
        {
            T.tribelulaPath[0] = v31;
        }
        else if (type == 2)
        {
            P.PicusPath[0] = v31;
        }

        // For chains, the y of each middle point is redrawn until it is at least 0.1 from the
        // previous y, and the second middle point's x is redrawn until it is at least 0.5 from the
        // previous x. prev1 starts at 0, so the first y, which is at least 0.5, is accepted
        // directly.
        if (type == 1)
        {
            float prev1 = 0, prev2 = 0;


            for (var i = 1; i < TribelulasPathPoints - 1; i++)
            {
                x = UnityEngine.Random.Range(0.1f, 0.9f);
                y = UnityEngine.Random.Range(0.5f, 0.8f);

                if (i == 2 && x < prev2 + 0.5f && x > prev2 - 0.5f)
                {
                    while (x < prev2 + 0.5f && x > prev2 - 0.5f)
                    {
                        x = UnityEngine.Random.Range(0f, 1f);
                    }
                }

                if (prev1 < y + 0.1f && prev1 > y - 0.1f)
                {
                    while (prev1 < y + 0.1f && prev1 > y - 0.1f)
                    {
                        y = UnityEngine.Random.Range(0.5f, 0.8f);
                    }
                }


                if (prev1 > y + 0.1f || prev1 < y - 0.1f)
                {
                    v31 = Camera.main.ViewportToWorldPoint(new Vector3(x, y, distance.z));
                    T.tribelulaPath[i] = v31;
                    prev1 = y;
                    prev2 = x;
                }
            }
            T.tribelulaPath[TribelulasPathPoints - 1] = T.tribelulaPath[0];
        }
        else if (type == 2)
        {
            // Picus middle points are uniform in x 0.1–0.9 and y 0.5–0.85. With 4 points the path
            // is start, random, random, start.
            for (var i = 1; i < PicusPathPoints - 1; i++)
            {
                x = UnityEngine.Random.Range(0.1f, 0.9f);
                y = UnityEngine.Random.Range(0.5f, 0.85f);
                v31 = Camera.main.ViewportToWorldPoint(new Vector3(x, y, distance.z));
                P.PicusPath[i] = v31;
            }

            P.PicusPath[PicusPathPoints - 1] = P.PicusPath[0];
        }
    }

    /// <summary>
    /// Each Picus and chain that has not been given a parent stops its path, pulses its scale to
    /// 0.3 and back twice in 0.2 s steps, and gets an exit point at viewport x -0.3 or 1.3 and y
    /// 0.8 to 2. Run moves them there 0.7 s later.
    /// </summary>
    public void MovingAllBugs()
    {
        for (var i = 0; i < PicusList.Count; i++)
        {
            if (PicusList[i].picus.transform.parent == null)
            {
                iTween.Stop(PicusList[i].picus.gameObject);
                // The scale is captured before the tweens start so each pulse returns to the
                // object's own size.
                Vector3 v3 = PicusList[i].picus.transform.localScale;
                LeanTween.scale(PicusList[i].picus.gameObject, new Vector3(0.3f, 0.3f, 1), 0.5f).setEase(LeanTweenType.easeOutElastic);
                LeanTween.scale(PicusList[i].picus.gameObject, v3, 0.5f).setEase(LeanTweenType.easeOutElastic).setDelay(0.2f);
                LeanTween.scale(PicusList[i].picus.gameObject, new Vector3(0.3f, 0.3f, 1), 0.5f).setEase(LeanTweenType.easeOutElastic).setDelay(0.4f);
                LeanTween.scale(PicusList[i].picus.gameObject, v3, 0.5f).setEase(LeanTweenType.easeOutElastic).setDelay(0.6f);

                float x = UnityEngine.Random.Range(0f, 1f);
                var r = System.Convert.ToInt32(x);
                float y = UnityEngine.Random.Range(0.8f, 2f);
                Vector3 v31;
                if (r == 0)
                {
                    v31 = Camera.main.ViewportToWorldPoint(new Vector3(-0.3f, y, distance.z));
                }
                else
                {
                    v31 = Camera.main.ViewportToWorldPoint(new Vector3(1.3f, y, distance.z));
                }
                // List items are struct copies, so the exit point has to be written back through a
                // local and reassigned.
                Picus picusItem = PicusList[i];
                picusItem.ExitWay = v31;
                PicusList[i] = picusItem;
            }
        }

        for (var i = 0; i < TribelulasList.Count; i++)
        {
            if (TribelulasList[i].tribelula[0].transform.parent.transform.parent == null)
            {
                iTween.Stop(TribelulasList[i].tribelula[0].gameObject);
                Vector3 v3 = TribelulasList[i].tribelula[0].transform.localScale;

                // Every segment pulses, but all of them return to the head's captured scale.
                for (var j = 0; j < TribelulasList[i].tribelula.Length; j++)
                {
                    LeanTween.scale(TribelulasList[i].tribelula[j].gameObject, new Vector3(0.3f, 0.3f, 1), 0.5f).setEase(LeanTweenType.easeOutElastic);
                    LeanTween.scale(TribelulasList[i].tribelula[j].gameObject, v3, 0.5f).setEase(LeanTweenType.easeOutElastic).setDelay(0.2f);
                    LeanTween.scale(TribelulasList[i].tribelula[j].gameObject, new Vector3(0.3f, 0.3f, 1), 0.5f).setEase(LeanTweenType.easeOutElastic).setDelay(0.4f);
                    LeanTween.scale(TribelulasList[i].tribelula[j].gameObject, v3, 0.5f).setEase(LeanTweenType.easeOutElastic).setDelay(0.6f);
                }

                float x = UnityEngine.Random.Range(0f, 1f);
                var r = System.Convert.ToInt32(x);
                float y = UnityEngine.Random.Range(0.8f, 2f);
                Vector3 v31;
                if (r == 0)
                {
                    v31 = Camera.main.ViewportToWorldPoint(new Vector3(-0.3f, y, distance.z));
                }
                else
                {
                    v31 = Camera.main.ViewportToWorldPoint(new Vector3(1.3f, y, distance.z));
                }
                Tribelulas tribelulaItem = TribelulasList[i];
                tribelulaItem.exitWay = v31;
                TribelulasList[i] = tribelulaItem;
            }
        }
        StartCoroutine(Run(0.7f));
    }

    /// <summary>
    /// The fly sound stops at once, the free objects leave over 0.7 s after the wait, and the
    /// pending star splash is cancelled. That splash was started by name, which is what lets it be
    /// stopped by name here.
    /// </summary>
    IEnumerator Run(float sec)
    {
        this.AudioManager.SetToggle("Moscas", false);
        yield return new WaitForSeconds(sec);
        for (var j = 0; j < PicusList.Count; j++)
        {
            if (PicusList[j].picus != null)
            {
                if (PicusList[j].picus.transform.parent == null)
                {
                    LeanTween.move(PicusList[j].picus.gameObject, PicusList[j].ExitWay, 0.7f);
                }
            }
        }

        for (var j = 0; j < TribelulasList.Count; j++)
        {
            if (TribelulasList[j].tribelula[0] != null)
            {
                if (TribelulasList[j].tribelula[0].transform.parent.transform.parent == null)
                {
                    LeanTween.move(TribelulasList[j].tribelula[0].gameObject, TribelulasList[j].exitWay, 0.7f);
                }
            }
        }
		StopCoroutine("EsperarSalpicaduraEstrella");
    }

    /// <summary>
    /// Builds one chain under a new container named tribelulaN: the head, one body segment per
    /// answer in reverse list order, then the tail. Each part gets a solid CircleCollider2D, the
    /// move's tipopalabra as answerindex, and the round's correct move. For 3 answers the array has
    /// 5 entries, segments 1 to 3 hold respuestas[2], [1], [0], and the sorting orders are -1, -3,
    /// -5 with -7 for the tail.
    /// </summary>
    void CreatingTribelulas(int idx)
    {
        T = new Tribelulas();
        GameObject Tribelulas = new GameObject();
        Tribelulas.name = "tribelula" + TribelulasList.Count;

        T.tribelula = new GameObject[actualJugadaRespuestas[idx].respuestas.Count + 2];
        T.tribelulaPath = new Vector3[TribelulasPathPoints];
        T.idxjugada = idx;
        T.left = false;
        T.right = false;

        HeadTri = (GameObject)Instantiate(geHeadTri);
        HeadTri.transform.parent = Tribelulas.transform;
        HeadTri.name = "head";
        CircleCollider2D colhead = HeadTri.AddComponent<CircleCollider2D>();
        colhead.isTrigger = false;
        T.tribelula[0] = HeadTri;
        HeadTri.GetComponent<AnswerControllerLengua6>().answerindex = actualJugadaRespuestas[idx].tipopalabra;
        HeadTri.GetComponent<BadHitControllerLengua6>().jugadaCorrecta = correctMove;
        HeadTri.GetComponent<BadHitControllerLengua6>().lvl1 = this;

        // The third chain built in a round starts with its head turned to 180°.
        if (TribelulasList.Count == 2)
        {
            HeadTri.transform.eulerAngles = new Vector3(0f, 0f, 180f);
        }

        float j = 1;
        float p = -1;
        int order;

        for (order = actualJugadaRespuestas[idx].respuestas.Count - 1; order > -1; order--)
        {
            backTri = (GameObject)Instantiate(geBackTri);
            backTri.name = actualJugadaRespuestas[idx].respuestas[order];
            backTri.transform.parent = Tribelulas.transform;
            CircleCollider2D colback = backTri.AddComponent<CircleCollider2D>();
            colback.isTrigger = false;
            backTri.GetComponent<AnswerControllerLengua6>().answerindex = actualJugadaRespuestas[idx].tipopalabra;
            backTri.GetComponent<BadHitControllerLengua6>().jugadaCorrecta = correctMove;
            backTri.GetComponent<Reubicador>().SortingOrder = (int)p;
            backTri.GetComponent<BadHitControllerLengua6>().lvl1 = this;

            T.tribelula[(int)j] = backTri;
            // Each part starts 0.3 left of the one before it at y 0; Update's follower code then
            // spaces them by scale once the head moves.
            T.tribelula[(int)j].transform.position = new Vector3(T.tribelula[(int)j - 1].transform.position.x - 0.3f, 0f, 0f);
            if (T.tribelula[(int)j].transform.childCount > 0)
            {
                foreach (Transform child1 in T.tribelula[(int)j].transform)
                {
                    if (child1.gameObject.name.Equals("answertext") && !LeanTween.isTweening(child1.gameObject))
                    {
                        GETextAnswer = child1.gameObject;
                        GETextAnswer.GetComponent<TextMesh>().text = Utils.getInstance().ResolveTextSize(actualJugadaRespuestas[idx].respuestas[order], 20);
                    }
                }
            }
            j += 1.0f;
            p += -2;
        }

        tailTri = (GameObject)Instantiate(geTailTri);
        tailTri.name = "tail";
        tailTri.transform.parent = Tribelulas.transform;
        CircleCollider2D colTail = tailTri.AddComponent<CircleCollider2D>();
        colTail.isTrigger = false;
        tailTri.GetComponent<AnswerControllerLengua6>().answerindex = actualJugadaRespuestas[idx].tipopalabra;
        tailTri.GetComponent<BadHitControllerLengua6>().jugadaCorrecta = correctMove;
        tailTri.GetComponent<Reubicador>().SortingOrder = (int)p;
        tailTri.GetComponent<BadHitControllerLengua6>().lvl1 = this;

        T.tribelula[(int)j] = tailTri;
        T.tribelula[(int)j].transform.position = new Vector3(T.tribelula[(int)j - 1].transform.position.x - 0.3f, 0f, 0f);

        // Right after Add, the text layout runs on the stored copy so its left/right flags match
        // the head's starting rotation.
        TribelulasList.Add(T);
        if (TribelulasList.Count == 1)
        {
            TribelulasList[0] = FacingWords(1f, T);
        }
        else if (TribelulasList.Count == 2)
        {
            TribelulasList[1] = FacingWords(1f, T);
        }
        else
        {
            TribelulasList[2] = FacingWords(1f, T);
        }

        // MakingTriPath reads TribelulasList.Count to pick the entry slot, so it must run after
        // the Add above.
        MakingTriPath();

        iTween.MoveTo(T.tribelula[0], iTween.Hash("path", T.tribelulaPath, "speed", TribelulasSpeed, "easetype", "linear", "delay", 1f, "onComplete", "ChangingTriDelay", "oncompleteparams", T, "onCompleteTarget", geLevel));
    }

    /// <summary>
    /// Same role as ChangingPicusDelay: after the first delayed pass, the chain head loops its
    /// closed path.
    /// </summary>
    void ChangingTriDelay(Tribelulas Tri)
    {
        iTween.Stop(Tri.tribelula[0]);
        iTween.MoveTo(Tri.tribelula[0], iTween.Hash("path", Tri.tribelulaPath, "speed", TribelulasSpeed, "easetype", "linear", "looptype", "loop"));
    }

    /// <summary>
    /// The entry depends on how many chains exist: the first comes from far left (-2.8) to (0.2,
    /// y), the third from far right to (0.8, y), and the others drop from (0.5, 2.8) to (0.6, 0.8).
    /// y is drawn from 0.6 to 0.7.
    /// </summary>
    void MakingTriPath()
    {
        Vector3 v31;
        Vector3 v32;
        float y = UnityEngine.Random.Range(0.6f, 0.7f);

        if (TribelulasList.Count == 1)
        {
            v31 = Camera.main.ViewportToWorldPoint(new Vector3(0.2f, y, distance.z));
            v32 = Camera.main.ViewportToWorldPoint(new Vector3(-2.8f, 0.5f, distance.z));
        }
        else if (TribelulasList.Count == 3)
        {
            v31 = Camera.main.ViewportToWorldPoint(new Vector3(0.8f, y, distance.z));
            v32 = Camera.main.ViewportToWorldPoint(new Vector3(2.8f, 0.5f, distance.z));
        }
        else
        {
            v31 = Camera.main.ViewportToWorldPoint(new Vector3(0.6f, 0.8f, distance.z));
            v32 = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 2.8f, distance.z));
        }

        T.tribelula[0].transform.position = v32;
        LeanTween.move(T.tribelula[0], v31, 1f);

        T.tribelulaPath[0] = v31;


        // r is drawn from 1 to 5 only for the first chain, so every chain in a round follows the
        // same pattern number.
        if (TribelulasList.Count == 1)
        {
            r = UnityEngine.Random.Range(1, 6);
        }
        Paths(r);
        T.tribelulaPath[TribelulasPathPoints - 1] = T.tribelulaPath[0];

    }

    /// <summary>
    /// Hand-placed middle points for each pattern and chain slot: the first chain stays in roughly
    /// the left half (x 0.1–0.45), the second in the middle (0.3–0.75), and the third on the right
    /// (0.5–0.9).
    /// </summary>
    void Paths(int n)
    {
        switch (n)
        {
            case 1:
                if (TribelulasList.Count == 1)
                {
                    T.tribelulaPath[1] = Camera.main.ViewportToWorldPoint(new Vector3(0.3f, 0.6f, distance.z));
                    T.tribelulaPath[2] = Camera.main.ViewportToWorldPoint(new Vector3(0.35f, 0.35f, distance.z));
                    T.tribelulaPath[3] = Camera.main.ViewportToWorldPoint(new Vector3(0.1f, 0.4f, distance.z));
                    T.tribelulaPath[4] = Camera.main.ViewportToWorldPoint(new Vector3(0.15f, 0.5f, distance.z));
                }
                else if (TribelulasList.Count == 2)
                {
                    T.tribelulaPath[1] = Camera.main.ViewportToWorldPoint(new Vector3(0.35f, 0.75f, distance.z));
                    T.tribelulaPath[2] = Camera.main.ViewportToWorldPoint(new Vector3(0.4f, 0.6f, distance.z));
                    T.tribelulaPath[3] = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, distance.z));
                    T.tribelulaPath[4] = Camera.main.ViewportToWorldPoint(new Vector3(0.7f, 0.65f, distance.z));
                }
                else if (TribelulasList.Count == 3)
                {
                    T.tribelulaPath[1] = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.35f, distance.z));
                    T.tribelulaPath[2] = Camera.main.ViewportToWorldPoint(new Vector3(0.8f, 0.4f, distance.z));
                    T.tribelulaPath[3] = Camera.main.ViewportToWorldPoint(new Vector3(0.9f, 0.5f, distance.z));
                    T.tribelulaPath[4] = Camera.main.ViewportToWorldPoint(new Vector3(0.85f, 0.7f, distance.z));
                }
                break;
            case 2:
                if (TribelulasList.Count == 1)
                {
                    T.tribelulaPath[1] = Camera.main.ViewportToWorldPoint(new Vector3(0.35f, 0.7f, distance.z));
                    T.tribelulaPath[2] = Camera.main.ViewportToWorldPoint(new Vector3(0.45f, 0.6f, distance.z));
                    T.tribelulaPath[3] = Camera.main.ViewportToWorldPoint(new Vector3(0.35f, 0.5f, distance.z));
                    T.tribelulaPath[4] = Camera.main.ViewportToWorldPoint(new Vector3(0.1f, 0.4f, distance.z));
                }
                else if (TribelulasList.Count == 2)
                {
                    T.tribelulaPath[1] = Camera.main.ViewportToWorldPoint(new Vector3(0.4f, 0.8f, distance.z));
                    T.tribelulaPath[2] = Camera.main.ViewportToWorldPoint(new Vector3(0.7f, 0.4f, distance.z));
                    T.tribelulaPath[3] = Camera.main.ViewportToWorldPoint(new Vector3(0.4f, 0.4f, distance.z));
                    T.tribelulaPath[4] = Camera.main.ViewportToWorldPoint(new Vector3(0.7f, 0.8f, distance.z));
                }
                else if (TribelulasList.Count == 3)
                {
                    T.tribelulaPath[1] = Camera.main.ViewportToWorldPoint(new Vector3(0.65f, 0.6f, distance.z));
                    T.tribelulaPath[2] = Camera.main.ViewportToWorldPoint(new Vector3(0.8f, 0.8f, distance.z));
                    T.tribelulaPath[3] = Camera.main.ViewportToWorldPoint(new Vector3(0.9f, 0.7f, distance.z));
                    T.tribelulaPath[4] = Camera.main.ViewportToWorldPoint(new Vector3(0.85f, 0.55f, distance.z));
                }
                break;
            case 3:
                if (TribelulasList.Count == 1)
                {
                    T.tribelulaPath[1] = Camera.main.ViewportToWorldPoint(new Vector3(0.3f, 0.8f, distance.z));
                    T.tribelulaPath[2] = Camera.main.ViewportToWorldPoint(new Vector3(0.4f, 0.6f, distance.z));
                    T.tribelulaPath[3] = Camera.main.ViewportToWorldPoint(new Vector3(0.2f, 0.4f, distance.z));
                    T.tribelulaPath[4] = Camera.main.ViewportToWorldPoint(new Vector3(0.1f, 0.5f, distance.z));
                }
                else if (TribelulasList.Count == 2)
                {
                    T.tribelulaPath[1] = Camera.main.ViewportToWorldPoint(new Vector3(0.3f, 0.35f, distance.z));
                    T.tribelulaPath[2] = Camera.main.ViewportToWorldPoint(new Vector3(0.4f, 0.35f, distance.z));
                    T.tribelulaPath[3] = Camera.main.ViewportToWorldPoint(new Vector3(0.6f, 0.6f, distance.z));
                    T.tribelulaPath[4] = Camera.main.ViewportToWorldPoint(new Vector3(0.7f, 0.7f, distance.z));
                }
                else if (TribelulasList.Count == 3)
                {
                    T.tribelulaPath[1] = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.4f, distance.z));
                    T.tribelulaPath[2] = Camera.main.ViewportToWorldPoint(new Vector3(0.8f, 0.45f, distance.z));
                    T.tribelulaPath[3] = Camera.main.ViewportToWorldPoint(new Vector3(0.9f, 0.6f, distance.z));
                    T.tribelulaPath[4] = Camera.main.ViewportToWorldPoint(new Vector3(0.85f, 0.7f, distance.z));
                }
                break;
            case 4:
                if (TribelulasList.Count == 1)
                {
                    T.tribelulaPath[1] = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.35f, distance.z));
                    T.tribelulaPath[2] = Camera.main.ViewportToWorldPoint(new Vector3(0.4f, 0.3f, distance.z));
                    T.tribelulaPath[3] = Camera.main.ViewportToWorldPoint(new Vector3(0.3f, 0.4f, distance.z));
                    T.tribelulaPath[4] = Camera.main.ViewportToWorldPoint(new Vector3(0.1f, 0.55f, distance.z));
                }
                else if (TribelulasList.Count == 2)
                {
                    T.tribelulaPath[1] = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.8f, distance.z));
                    T.tribelulaPath[2] = Camera.main.ViewportToWorldPoint(new Vector3(0.4f, 0.6f, distance.z));
                    T.tribelulaPath[3] = Camera.main.ViewportToWorldPoint(new Vector3(0.6f, 0.5f, distance.z));
                    T.tribelulaPath[4] = Camera.main.ViewportToWorldPoint(new Vector3(0.75f, 0.8f, distance.z));
                }
                else if (TribelulasList.Count == 3)
                {
                    T.tribelulaPath[1] = Camera.main.ViewportToWorldPoint(new Vector3(0.6f, 0.4f, distance.z));
                    T.tribelulaPath[2] = Camera.main.ViewportToWorldPoint(new Vector3(0.7f, 0.3f, distance.z));
                    T.tribelulaPath[3] = Camera.main.ViewportToWorldPoint(new Vector3(0.8f, 0.4f, distance.z));
                    T.tribelulaPath[4] = Camera.main.ViewportToWorldPoint(new Vector3(0.9f, 0.6f, distance.z));
                }
                break;
            case 5:
                if (TribelulasList.Count == 1)
                {
                    T.tribelulaPath[1] = Camera.main.ViewportToWorldPoint(new Vector3(0.35f, 0.6f, distance.z));
                    T.tribelulaPath[2] = Camera.main.ViewportToWorldPoint(new Vector3(0.4f, 0.45f, distance.z));
                    T.tribelulaPath[3] = Camera.main.ViewportToWorldPoint(new Vector3(0.15f, 0.38f, distance.z));
                    T.tribelulaPath[4] = Camera.main.ViewportToWorldPoint(new Vector3(0.1f, 0.6f, distance.z));
                }
                else if (TribelulasList.Count == 2)
                {
                    T.tribelulaPath[1] = Camera.main.ViewportToWorldPoint(new Vector3(0.7f, 0.8f, distance.z));
                    T.tribelulaPath[2] = Camera.main.ViewportToWorldPoint(new Vector3(0.65f, 0.6f, distance.z));
                    T.tribelulaPath[3] = Camera.main.ViewportToWorldPoint(new Vector3(0.45f, 0.65f, distance.z));
                    T.tribelulaPath[4] = Camera.main.ViewportToWorldPoint(new Vector3(0.4f, 0.8f, distance.z));
                }
                else if (TribelulasList.Count == 3)
                {
                    T.tribelulaPath[1] = Camera.main.ViewportToWorldPoint(new Vector3(0.6f, 0.38f, distance.z));
                    T.tribelulaPath[2] = Camera.main.ViewportToWorldPoint(new Vector3(0.8f, 0.4f, distance.z));
                    T.tribelulaPath[3] = Camera.main.ViewportToWorldPoint(new Vector3(0.9f, 0.6f, distance.z));
                    T.tribelulaPath[4] = Camera.main.ViewportToWorldPoint(new Vector3(0.85f, 0.7f, distance.z));
                }
                break;
        }
    }

    /// <summary>
    /// Range(0, 10) gives 0 to 9, so a star appears on about one round in ten. bonusType and the
    /// name suffix are 1 to 3. The star grows over 3 s, pulses its alpha endlessly, and shrinks
    /// from 2.7 s to 4.2 s; the splash fires at 4.1 s and the 720° spin runs over 8 s.
    /// </summary>
    void CreatingStars()
    {
        var num = UnityEngine.Random.Range(0, 10);
        
        if (num == 1)
        {
            showstar = true;
            float x = UnityEngine.Random.Range(0.4f, 0.6f);
            float y = UnityEngine.Random.Range(0.55f, 0.7f);
            Vector3 pos = Camera.main.ViewportToWorldPoint(new Vector3(x, y, distance.z));
            var r = UnityEngine.Random.Range(1, 4);
            star = (GameObject)Instantiate(geStar, pos, Quaternion.identity);
            LeanTween.scale(star, new Vector3(0.3f, 0.3f, 0.3f), 3f).setEase(LeanTweenType.easeOutExpo);
            LeanTween.alpha(star.gameObject, 0.5f, 0.3f).setRepeat(-1).setLoopPingPong();
            LeanTween.scale(star, new Vector3(0f, 0f, 0f), 1.5f).setDelay(2.7f).setEase(LeanTweenType.easeInExpo);
            TiempoEsperaEstrella = 4.1f;
			// Started by name so that Run can cancel it with StopCoroutine on the same string.
			StartCoroutine("EsperarSalpicaduraEstrella");
            LeanTween.rotateAround(star, new Vector3(0f, 0f, 1f), 720, 8f).setEase(LeanTweenType.easeOutQuad);
            star.GetComponent<BadHitControllerLengua6>().lvl1 = this;
            star.GetComponent<BadHitControllerLengua6>().bonusType = r;
            star.name = "Star" + r;
            water = (GameObject)Instantiate(geWater, new Vector3(pos.x, pos.y - 0.2f, pos.z), Quaternion.identity);
            this.AudioManager.PlayFX("SalpicarEstrella");
        }
    }
    void Salpicar(Vector3 v3)
    {
        water = (GameObject)Instantiate(geWater, v3, Quaternion.identity);
        this.AudioManager.PlayFX("SalpicarEstrella");
    }
	
	/// <summary>
	/// Splashes at the star's position after the delay only if the star still exists; EndBulgo may
	/// have destroyed it first.
	/// </summary>
	IEnumerator EsperarSalpicaduraEstrella()
	{
		yield return new WaitForSeconds(TiempoEsperaEstrella);
		if (star != null)
		{
			Salpicar(star.transform.position);
		}
	}

    IEnumerator DestroyingStars(float sec)
    {
        yield return new WaitForSeconds(sec);
        if (star != null)
        {
            Destroy(star);
        }
    }

    /// <summary>
    /// PararLengua runs first, stopping the tongue animation, sending the bugs off and starting the
    /// bulgo's exit, and only then are the hit feedback and the base class's scoring applied.
    /// </summary>
    public void Correct(Vector3 Position)
    {
        PararLengua();
        this.AudioManager.PlayFX("Hit");
        Instantiate(hitEffect,Position,Quaternion.identity);
        base.RightPosition(null);
        base.NextExercise(true);
    }

    /// <summary>
    /// Shared by Correct and Fail; through EndBulgo it leads to DestroyBulgo and the next round
    /// about 1.5 s later.
    /// </summary>
    public void PararLengua()
    {
        AnimacionLengua.SetTrigger("stop");
        MovingAllBugs();
        EndBulgo();
    }
    
    /// <summary>
    /// Like Correct, but it goes through the base fail handling, plays two sounds, and removes one
    /// heart from the hearts controller created in Start.
    /// </summary>
    public void Fail(Vector3 Position)
    {
        PararLengua();
        base.FailExercise(null);
        this.AudioManager.PlayFX("Fail");
        this.AudioManager.PlayFX("Vomitar");
        Instantiate(failEffect, Position,Quaternion.identity);
        this.GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLive();
    }

    /// <summary>
    /// Tears down the same objects as DestroyBulgo without starting a new round, puts the saved
    /// background sprite back on fondo and clears fondo2, and calls base.ExitGame last.
    /// </summary>
    public override void ExitGame()
    {
        this.AudioManager.Destroy();
        if (star != null)
        {
            LeanTween.cancel(star.gameObject);
            LeanTween.scale(star, new Vector3(0f, 0f, 0f), 0.5f).setEase(LeanTweenType.easeInExpo);
            StartCoroutine(DestroyingStars(0.5f));
        }
        if (cloud != null)
        {
            Destroy(cloud);
        }

        if (bulgo != null)
        {
            Destroy(bulgo);
        }

        touch = false;
        
        bad = false;
        good = false;

        for (var i = 0; i < PicusList.Count; i++)
        {
            Destroy(PicusList[i].picus.gameObject);
        }
        PicusList.Clear();

        for (var i = 0; i < TribelulasList.Count; i++)
        {
            if (TribelulasList[i].tribelula[0] != null)
            {
                Destroy(TribelulasList[i].tribelula[0].transform.parent.gameObject);
            }
        }
        TribelulasList.Clear();

        moveBulgo = false;
        moveTongue = false;
        fondo.GetComponent<SpriteRenderer>().sprite = backgroundOld;
        fondo2.GetComponent<SpriteRenderer>().sprite = null;

        base.ExitGame();
    }

    /// <summary>
    /// Ten seconds later, TongueVelocity is set back to the value captured in Start, undoing any
    /// change made to it elsewhere.
    /// </summary>
    public void RestoreStars()
    {
        StartCoroutine(WaitForRestoreStars(10f));
    }

    IEnumerator WaitForRestoreStars(float sec)
    {
        yield return new WaitForSeconds(sec);
        if (this.TongueVelocity != this.TongueInitVelocity)
        {
            this.TongueVelocity = this.TongueInitVelocity;
        }
    }

    /// <summary>
    /// Maps the current move's tipopalabra, 1 to 23, to the uppercase label shown in the cloud; any
    /// other value gives an empty string. It reads field i, so LevelCustom must set i before
    /// InitBulgo calls this.
    /// </summary>
    string MoveString()
    {
        string m = string.Empty;
        switch (actualJugadaRespuestas[i].tipopalabra)
        {
            case 1:
                m = "RAÍZ";
                break;
            case 2:
                m = "DESINENCIAS";
                break;
            case 3:
                m = "REGULAR";
                break;
            case 4:
                m = "IRREGULAR";
                break;
            case 5:
                m = "SIMPLES";
                break;
            case 6:
                m = "COMPUESTOS";
                break;
            case 7:
                m = "1ªCONJUGACION";
                break;
            case 8:
                m = "2ªCONJUGACION";
                break;
            case 9:
                m = "3ªCONJUGACION";
                break;
            case 10:
                m = "SINGULAR";
                break;
            case 11:
                m = "PLURAL";
                break;
            case 12:
                m = "1ªPERSONA";
                break;
            case 13:
                m = "2ªPERSONA";
                break;
            case 14:
                m = "3ªPERSONA";
                break;
            case 15:
                m = "INFINITIVOS";
                break;
            case 16:
                m = "GERUNDIOS";
                break;
            case 17:
                m = "PARTICIPIO";
                break;
            case 18:
                m = "PRESENTE";
                break;
            case 19:
                m = "PASADO";
                break;
            case 20:
                m = "FUTURO";
                break;
            case 21:
                m = "INDICATIVO";
                break;
            case 22:
                m = "SUBJUNTIVO";
                break;
            case 23:
                m = "IMPERATIVO";
                break;
        }
        return m;
    }
}
