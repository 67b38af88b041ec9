/*
 * Drives one round-based level. Start picks a move list by level number, places scene markers
 * relative to the camera, sets up audio, hearts and a timer, then draws a random move and spawns
 * its falling letters through SetAnswers. Picking the right letter group in OnSelectedLetris
 * starts line drawing, and EnterHeadBurrow scores each entry into a door burrow. Once the tail
 * arrives, FinishCorrectAnswer closes every door, advances the exercise, and either opens a bonus
 * level or schedules the next move. Bees spawn on timed coroutines up to maxBee; a crash costs a
 * life, while DestroyBee turns the lizard and launches its tongue.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class LevelControllerLengua5 : LevelController {

    private JugadasLevelLengua5 jugadasLevel;
    public GameObject progressBarTimerGame;
    GameObject GEInstantiateProgressBarTimerGame;

    public bool blockButton;
    GameObject GEQuestion;

    public GameObject GELevelLengua5;
    GameObject GEInstantiateLevelLengua5;

    public AudioManager AudioManager;
    public AudioClip hitSound;
    public AudioClip failSound;
    public AudioClip gameMusic;

    public GameObject GEBonusLevel;

    /// <summary>
    /// Starts empty; Start replaces it with the move list for levels 1 and 3 or levels 2 and 4, and
    /// NextMoving removes each finished entry from it.
    /// </summary>
    private List<JugadaRespuestasLengua5> actualJugadaRespuestas = new List<JugadaRespuestasLengua5>();

    /// <summary>
    /// Counts exercises finished since the last bonus; when it reaches exerciseTotalBonus (3 by
    /// default) the bonus level starts, and a total of zero or less never triggers it.
    /// </summary>
    public int exerciseNowBonus;
    public int exerciseTotalBonus = 3;
    float secondsBeforeBonus;
    Sprite backgroundold;


    public GameObject geAnswerLevel;
    public GameObject GEEffectRightAnswer,GEEffectFailAnswer;
    public GameObject GEEffectRightAnswerBurrow, GEEffectFailAnswerBurrow;
    public GameObject letrisInstantiate,Letris;
    public GameObject GELetrisPosition;
    public LineFollowColliderLengua5 lineFollowColliderLengua5;
    public GameObject[] geRoadsInstantiate;
    public bool rightLetris;

    public GameObject GEBee;
    GameObject GETargetStart, GETargetFinishUp,GETargetFinishDown;
    public GameObject GEHeartController;
    GameObject GEInstantiateHeartController;

    public Sprite spriteStandarPoster, spriteFailPoster, spriteRightPoster;
    Vector3 scalePoster;
    GameObject GELizard,GETongue,GEEyeRight,GEEyeLeft;
    public int maxBee;
    public int totalRandomAnswer = 8;
    /// <summary>
    /// Number of bees currently counted as live; spawning stops at maxBee, and each crash or tongue
    /// hit lowers it by one.
    /// </summary>
    int actualInstantiateBee;
    /// <summary>
    /// moveInserted counts door entries in the current exercise and answerRightsTotal counts the
    /// correct ones; both are compared with totalCountAnswers and reset in FinishCorrectAnswer.
    /// </summary>
    int moveInserted,answerRightsTotal;
    /// <summary>
    /// Set in SetAnswers to the number of cortarletras entries in the current move.
    /// </summary>
    public int totalCountAnswers;

    public bool controlTouchLimit;
    public CorteNinja corteninja;

    public DoorControllerLengua5[] myListDoorControllerLengua5;
    // Use this for initialization
    public override void Start()
    {
        base.Start();

        jugadasLevel = JugadasLevelLengua5.getInstance();
        jugadasLevel.ResetJugadasLevel();

        // Levels 1 and 3 share one move list and levels 2 and 4 the other; any other level number
        // keeps the empty list created with the field.
        if (this.level == 1 || this.level == 3)
        {
            actualJugadaRespuestas = jugadasLevel.LevelMoves1_3;
        }

        if (this.level == 2 || this.level == 4)
        {
            actualJugadaRespuestas = jugadasLevel.LevelMoves2_4;
        }

        GEInstantiateLevelLengua5 = (GameObject)Instantiate(GELevelLengua5);

        lineFollowColliderLengua5 = this.GetComponent<LineFollowColliderLengua5>();
        GameObject getcorte = GameObject.Find("CutNinja");
        corteninja = getcorte.GetComponent<CorteNinja>();

        // The cutting component runs only on levels 2 and 3; ExitGame disables it again.
        if (this.level == 2 || this.level == 3)
		{
            corteninja.enabled = true;
		}

        GELizard = GameObject.Find("GELizard");
        // Finds the tongue and both eyes by child name; DestroyBee and WaitForResetTongue use all
        // three.
        if(GELizard.transform.childCount>0)
        {
            foreach (Transform child in GELizard.transform)
			{
                if (child.gameObject.name.Equals("GELanguage"))
                {
                    GETongue = child.gameObject;
                }
                if(child.gameObject.name.Equals("EyeLeft"))
                {
                    GEEyeLeft = child.gameObject;
                }
                if (child.gameObject.name.Equals("EyeRight"))
                {
                    GEEyeRight = child.gameObject;
                }
			}
        }

        // Cached once here, so doors created later are not in the array that FinishCorrectAnswer
        // closes.
        myListDoorControllerLengua5 = FindObjectsOfType(typeof(DoorControllerLengua5)) as DoorControllerLengua5[];

        GELetrisPosition = GameObject.Find("GEInstantiateLetrisPosition");
        this.PuntuacionGameObject.transform.localScale = new Vector3(0.2657775f, 0.2657775f, 0);
        float width = Screen.width;
float height = Screen.height;
float ar = width / height;
        // Screens narrower than 3:2 pull the camera to z = -9.73; for example 1024x768 gives 1.33
        // and moves it, while 1920x1080 gives 1.78 and leaves it.
        if(ar<1.5){
        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, -9.73f);
    }
        GameObject GEGroupRoads = GameObject.Find("GEGroupRoad");

        if (GEGroupRoads.transform.childCount > 0)
		{
			geRoadsInstantiate = new GameObject[GEGroupRoads.transform.childCount];
            int i = 0;
			// Children are stored only while their names follow GERoad0, GERoad1 and so on in
			// child order. A child whose name does not match the next index is skipped, and the
			// slots it would have filled stay null at the end of the array.
			foreach (Transform childmode in GEGroupRoads.transform)
			{
                if (childmode.gameObject.name.Equals("GERoad" + i))
                {
                geRoadsInstantiate[i] = childmode.gameObject;
                    i++;
                }
			}
		}

        GEInstantiateProgressBarTimerGame = (GameObject)Instantiate(progressBarTimerGame);
        // The timer prefab must carry both controller components, since each one receives this
        // level object.
        GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().Level = this.gameObject;
        GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameControllerLengua5>().Level = this.gameObject;

        GEInstantiateHeartController = (GameObject)Instantiate(GEHeartController);
        GEInstantiateHeartController.transform.parent = this.gameObject.transform;
        GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;

        GETargetStart = GameObject.Find("GELeftBlock");
        // The block's depth from the camera is used as the viewport z, so each moved marker keeps
        // that distance. Viewport (0, 0.5) is the left edge at mid height, and x = 1 is the right
        // edge.
        float distancemovecube = (GETargetStart.transform.position - Camera.main.transform.position).z;
        GETargetStart.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0, 0.5f, distancemovecube));

        GETargetFinishUp = GameObject.Find("GERightBlockUp");
        GETargetFinishUp.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1, 0.6f, distancemovecube));

        GETargetFinishDown = GameObject.Find("GERightBlockDown");
        GETargetFinishDown.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1, 0.1f, distancemovecube));

        GameObject GEControlEnter = GameObject.Find("GEControlEnter");
        GEControlEnter.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0, 0.5f, distancemovecube));

        GameObject GEControlExit = GameObject.Find("GEControlExit");
        GEControlExit.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.97f, 0.5f, distancemovecube));


        AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
        AudioManager.AddFX("Fail", failSound);
        AudioManager.AddFX("Hit", hitSound);
        AudioManager.AddMusica(gameMusic);
        AudioManager.PlayMusica();

        // Integer Random.Range excludes the upper bound, so move is an index from 0 to Count - 1.
        move = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);
        StartCoroutine(WaitForStartSecuencialSpeak(0.5f));
        StartCoroutine(WaitForStartBee(0.5f));
    }

    /// <summary>
    /// Each call spawns at most one bee and, while the count is still below maxBee, schedules
    /// another call after 0 to 19 whole seconds. CrashBeeLetris and DestroyBee start further
    /// chains, so several calls can be pending at once.
    /// </summary>
    IEnumerator WaitForStartBee(float sec)
    {
        yield return new WaitForSeconds(sec);

        if (actualInstantiateBee < maxBee)
        {
            GameObject geBeeInstantiate = (GameObject)Instantiate(GEBee);
            geBeeInstantiate.transform.parent = this.gameObject.transform;
            geBeeInstantiate.GetComponent<BeeControllerLengua5>().levelControllerLengua5 = this;

            // Range(0, 2) yields 0 or 1, picking the upper or lower right-edge block with equal
            // chance; a bee from the lower block is flagged bottom, which DestroyBee reads.
            int randomevalue = UnityEngine.Random.Range(0, 2);

            if (randomevalue == 0)
            {
                // targetfinal takes the block's x and the bee's own y and z.
                geBeeInstantiate.transform.position = new Vector2(GETargetFinishUp.transform.position.x, UnityEngine.Random.Range(GETargetFinishUp.transform.position.y + 1, GETargetFinishUp.transform.position.y));
                geBeeInstantiate.GetComponent<BeeControllerLengua5>().targetfinal = new Vector3(GETargetFinishUp.transform.position.x, geBeeInstantiate.transform.position.y, geBeeInstantiate.transform.position.z);
            }
            else
            {
                geBeeInstantiate.transform.position = new Vector2(GETargetFinishDown.transform.position.x, UnityEngine.Random.Range(GETargetFinishDown.transform.position.y + 1, GETargetFinishDown.transform.position.y));
                geBeeInstantiate.GetComponent<BeeControllerLengua5>().targetfinal = new Vector3(GETargetFinishDown.transform.position.x, geBeeInstantiate.transform.position.y, geBeeInstantiate.transform.position.z);
                geBeeInstantiate.GetComponent<BeeControllerLengua5>().bottom = true;
            }

            actualInstantiateBee++;
        }

        if (actualInstantiateBee < maxBee)
        {
            int timeinstantiatebee = UnityEngine.Random.Range(0, 20);
            StartCoroutine(WaitForStartBee(timeinstantiatebee));
        }
    }

    /// <summary>
    /// Called on a crash: frees one bee slot, schedules a replacement after 0 to 3 seconds, and
    /// removes one life.
    /// </summary>
    public void CrashBeeLetris()
    {
        actualInstantiateBee--;
        int timeinstantiatebee = UnityEngine.Random.Range(0, 4);
        StartCoroutine(WaitForStartBee(timeinstantiatebee));

        GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLive();
    }

	/// <summary>
	/// Cancels running tweens on the lizard so a pending reset rotation cannot override the new
	/// angle. Atan2 gets (x, y), so the angle is measured clockwise from +y. A bee straight below
	/// gives 180 degrees and a z rotation of 0; a bee straight to the right gives 90 and a z
	/// rotation of 90.
	/// </summary>
	public void DestroyBee(GameObject GEBee)
	{
        LeanTween.cancel(GELizard);

        var xDifference = GEBee.transform.position.x - GELizard.transform.position.x;
        var yDifference = GEBee.transform.position.y - GELizard.transform.position.y;
        float AngleRadians = Mathf.Atan2(xDifference, yDifference);
        float angleInDegress = AngleRadians * Mathf.Rad2Deg;
        GELizard.transform.eulerAngles = new Vector3(0, 0, -angleInDegress + 180);

        GEEyeRight.GetComponent<SpriteRenderer>().enabled = true;
        GEEyeLeft.GetComponent<SpriteRenderer>().enabled = true;

        // The current tongue scale is captured before the bottom-bee stretch below, so the reset
        // 0.4 s later restores the unstretched scale.
        StartCoroutine(WaitForResetTongue(0.4f, GETongue.transform.localScale));

        if (GEBee.GetComponent<BeeControllerLengua5>().bottom)
        {
            GETongue.transform.localScale = new Vector3(1.252334f, 2.759388f, 0);
        }

        GETongue.GetComponent<Animator>().SetTrigger("launchtongue");
        // The bee is destroyed 0.15 s after the tongue trigger, and only if it still exists by
        // then.
        StartCoroutine(WaitForDestroyBee(0.15f, GEBee));

        // Frees the slot at once and schedules a new bee after 0 to 19 seconds.
        actualInstantiateBee--;
        int timeinstantiatebee = UnityEngine.Random.Range(0, 20);
        StartCoroutine(WaitForStartBee(timeinstantiatebee));
	}

    IEnumerator WaitForDestroyBee(float sec,GameObject GEBee)
	{
        yield return new WaitForSeconds(sec);
        if (GEBee != null)
        {            
           GEBee.GetComponent<BeeControllerLengua5>().DestroyBee();
        }
	}

    IEnumerator WaitForResetTongue(float sec, Vector3 scaleTongue)
    {
        yield return new WaitForSeconds(sec);
        LeanTween.rotateLocal(GELizard, new Vector3(0, 0, 0), 0.5f);
        GEEyeRight.GetComponent<SpriteRenderer>().enabled = false;
        GEEyeLeft.GetComponent<SpriteRenderer>().enabled = false;
        GETongue.transform.localScale = scaleTongue;
    }
    public void EnterHeadBurrow(GameObject GEDoorSelected, int answerindex)
    {
        // This counts each door entry, right or wrong; the exercise resolves only when the count
        // equals the number of words sent (one in touch mode), and it passes only if every entry
        // was right.
        moveInserted++;
        // An entry is right when the door's doorAnswer equals the current move's madriguera entry
        // at answerindex.
        if (GEDoorSelected.GetComponent<DoorControllerLengua5>().doorAnswer == actualJugadaRespuestas[move].madriguera[answerindex])
        {
            AudioManager.PlayFX("Hit");
            Instantiate(GEEffectRightAnswerBurrow, GEDoorSelected.GetComponent<DoorControllerLengua5>().GEBurrowPosition.transform.position, Quaternion.Euler(90, 0, 0));
            GEDoorSelected.GetComponent<DoorControllerLengua5>().GEPoster.GetComponent<SpriteRenderer>().sprite = spriteRightPoster;
            // scalePoster keeps the scale from before the grow tween. The second tween is delayed
            // until the first ends at 0.5 s, then shrinks the poster back to that scale.
            scalePoster = GEDoorSelected.GetComponent<DoorControllerLengua5>().GEPoster.transform.localScale;
            LeanTween.scale(GEDoorSelected.GetComponent<DoorControllerLengua5>().GEPoster, new Vector3(1.074772f, 1.074768f, 0f), 0.5f).setEase(LeanTweenType.easeInOutSine);


		LeanTween.scale(GEDoorSelected.GetComponent<DoorControllerLengua5>().GEPoster, scalePoster, 0.5f).setEase(LeanTweenType.easeInOutSine).setDelay(0.5f);

			StartCoroutine(WaitForRestartPoster(2f, GEDoorSelected));
            answerRightsTotal++;
        }
        else
        {
            Instantiate(GEEffectFailAnswerBurrow, GEDoorSelected.GetComponent<DoorControllerLengua5>().GEBurrowPosition.transform.position, Quaternion.Euler(90, 0, 0));
            AudioManager.PlayFX("Fail");
            GEDoorSelected.GetComponent<DoorControllerLengua5>().GEPoster.GetComponent<SpriteRenderer>().sprite = spriteFailPoster;
            // Wobbles the poster between 8.58 and 354.46 degrees (-5.54) every 0.1 s, settling at
            // 0 at 0.6 s.
            LeanTween.rotate(GEDoorSelected.GetComponent<DoorControllerLengua5>().GEPoster, new Vector3(0, 0, 8.58f), 0.1f);
            LeanTween.rotate(GEDoorSelected.GetComponent<DoorControllerLengua5>().GEPoster, new Vector3(0, 0, 354.46f), 0.1f).setDelay(0.1f);
            LeanTween.rotate(GEDoorSelected.GetComponent<DoorControllerLengua5>().GEPoster, new Vector3(0, 0, 8.58f), 0.1f).setDelay(0.2f);
            LeanTween.rotate(GEDoorSelected.GetComponent<DoorControllerLengua5>().GEPoster, new Vector3(0, 0, 354.46f), 0.1f).setDelay(0.3f);
            LeanTween.rotate(GEDoorSelected.GetComponent<DoorControllerLengua5>().GEPoster, new Vector3(0, 0, 8.58f), 0.1f).setDelay(0.4f);
            LeanTween.rotate(GEDoorSelected.GetComponent<DoorControllerLengua5>().GEPoster, new Vector3(0, 0, 354.46f), 0.1f).setDelay(0.5f);
            LeanTween.rotate(GEDoorSelected.GetComponent<DoorControllerLengua5>().GEPoster, new Vector3(0, 0, 0), 0.1f).setDelay(0.6f);

			StartCoroutine(WaitForRestartPoster(2f, GEDoorSelected));
        }
       

        // With two expected words, the first entry leaves moveInserted at 1 and nothing resolves;
        // on the second, two right answers call RightPosition and fewer call FailExercise.
        if(totalCountAnswers==moveInserted)
        {
			if (answerRightsTotal == totalCountAnswers) {
				RightPosition ();
			} else {
				FailExercise ();
			}		
        }

    }

    /// <summary>
    /// Both branches of EnterHeadBurrow use this to put the standard poster sprite back 2 s later.
    /// </summary>
    IEnumerator WaitForRestartPoster(float sec, GameObject GEDoorSelected)
	{
        yield return new WaitForSeconds(sec);
		GEDoorSelected.GetComponent<DoorControllerLengua5>().GEPoster.GetComponent<SpriteRenderer>().sprite = spriteStandarPoster;

	}

    /// <summary>
    /// Called when the tail segment reaches the burrow. blockButton is set at once, but the round
    /// closes only when the entry count matches totalCountAnswers; otherwise this only logs.
    /// </summary>
    public void FinishCorrectAnswer(GameObject GEDoorSelected)
	{
        blockButton = true;
		if (totalCountAnswers == moveInserted) {
            foreach(DoorControllerLengua5 GEdoor in myListDoorControllerLengua5)
            {
                GEdoor.CloseDoor(0);
            }
            // Counters are cleared before NextExercise so the next move's entries start from zero.
            moveInserted = 0;
            answerRightsTotal = 0;
            if (letrisInstantiate != null)
            {
                letrisInstantiate.GetComponent<fallingandcuttingLetrisLengua5>().DestroyAll();
            }

            lineFollowColliderLengua5.RestartScript();
            NextExercise(true);
            PauseGameTime();
			exerciseNowBonus++;
			// With the default of 3, the third finished exercise opens the bonus after 1 s and
			// ContinueGame later resets the count; other exercises continue after 1.5 s.
			if (exerciseNowBonus == exerciseTotalBonus && exerciseTotalBonus>0) {
			    StartCoroutine(WaitForStartBonus (1f));
			} else {
                StartCoroutine(WaitForStartContinueExercise(1.5f));
            }

        } else {
            Debug.Log("FinishCorrectAnswer sale");
        }
        Debug.Log("FinishCorrectAnswer"+score);

	}
	// Update is called once per frame
    public override void Update()
    {
        // While waitToFinish is set, the base update is skipped entirely.
        if (!waitToFinish)
        {
            base.Update();
        }      
    }

    /// <summary>
    /// Sets startGame before spawning the first move's letters.
    /// </summary>
    IEnumerator WaitForStartSecuencialSpeak(float sec)
    {
        yield return new WaitForSeconds(sec);
        
        startGame = true;
        SetAnswers(actualJugadaRespuestas[move]);
    }

    /// <summary>
    /// Replaces any previous letters with a new instance bound to this move and controller.
    /// totalCountAnswers becomes the number of cortarletras entries, which EnterHeadBurrow and
    /// FinishCorrectAnswer compare with moveInserted; input is unblocked last.
    /// </summary>
    void SetAnswers(JugadaRespuestasLengua5 ListRespuestasAux)
    {
        if (letrisInstantiate != null)
        {
            letrisInstantiate.GetComponent<fallingandcuttingLetrisLengua5>().DestroyAll();
        }
        letrisInstantiate = (GameObject)Instantiate(Letris);
        totalCountAnswers = ListRespuestasAux.cortarletras.Count;
        letrisInstantiate.GetComponent<fallingandcuttingLetrisLengua5>().answer = ListRespuestasAux;
        letrisInstantiate.GetComponent < fallingandcuttingLetrisLengua5 > ().lvl1lengua5 = this;
        letrisInstantiate.transform.parent = this.gameObject.transform;
        blockButton = false;

    }

    /// <summary>
    /// Removes the finished move so it cannot be drawn again from this list, then draws another
    /// index from the remaining entries.
    /// </summary>
    void NextMoving()
    {
        actualJugadaRespuestas.RemoveAt(move);
       
        move = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);
        SetAnswers(actualJugadaRespuestas[move] );


    }

    /// <summary>
    /// A right group starts line drawing from the chosen button; a wrong one costs a life and
    /// pauses all letter animations for 1 s.
    /// </summary>
    public void OnSelectedLetris(GameObject GEButton,int answerindex)
    {
        Debug.Log("OnSelectedLetris "+answerindex+" "+actualJugadaRespuestas[move].indicegrupoletrascorrecto);

        if (answerindex == actualJugadaRespuestas[move].indicegrupoletrascorrecto)
        {
            AudioManager.PlayFX("Hit");
            Instantiate(GEEffectRightAnswer, GEButton.transform.position, Quaternion.identity);
            GEButton.GetComponent<HeadFollowLineControllerLengua5>().goToDraw = true;
            lineFollowColliderLengua5.drawline = true;
            GEButton.GetComponent<HeadFollowLineControllerLengua5>().StopAnimationLetris();
            rightLetris = true;
        }
        else 
        {            
            GEButton.GetComponent<HeadFollowLineControllerLengua5>().ErrorLetris();
            AudioManager.PlayFX("Fail");
            GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLive();

            letrisInstantiate.GetComponent<fallingandcuttingLetrisLengua5>().StopAllAnimations();
            StartCoroutine(WaitForContinueAnimations(1f));
        }

    }

    IEnumerator WaitForContinueAnimations(float sec)
    {
        yield return new WaitForSeconds(sec);
        letrisInstantiate.GetComponent<fallingandcuttingLetrisLengua5>().StartAllAnimation();
    }

    /// <summary>
    /// Moves the camera to marker 2, spawns the bonus level with a reference back to this object,
    /// and hides the timer bar; ContinueGame reverses these steps.
    /// </summary>
    IEnumerator WaitForStartBonus(float sec)
	{
		yield return new WaitForSeconds (sec);
        CameraControllerGames.getInstance().moveToMarker(2);

		GameObject GEInstantiateBonusLevel= (GameObject)Instantiate (GEBonusLevel);
        GEInstantiateBonusLevel.GetComponent<BonusIngles2>().GELevel = this.gameObject;
        GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameControllerLengua5>().showProgress = false;
	}

    /// <summary>
    /// Return path from the bonus: the camera goes to marker 4 and the timer bar reappears. After
    /// 1.5 s both the next exercise and the game clock resume, and the bonus count restarts at
    /// zero.
    /// </summary>
    public void ContinueGame()
	{
        CameraControllerGames.getInstance().moveToMarker(4);
        GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameControllerLengua5>().showProgress = true;
        StartCoroutine(WaitForStartContinueExercise(1.5f));
        StartCoroutine(WaitForStartContinueTime(1.5f));
		exerciseNowBonus = 0;
    }

    IEnumerator WaitForStartContinueTime(float sec)
    {
        yield return new WaitForSeconds(sec);
        ContinueGameTime();
    }

    /// <summary>
    /// When exerciseNow equals exercise, only startGame is set and no new move is drawn; otherwise
    /// rightLetris is cleared and the next move follows 0.5 s later.
    /// </summary>
    IEnumerator WaitForStartContinueExercise(float sec)
    {
        yield return new WaitForSeconds(sec);
        if (exerciseNow == exercise)
        {
            startGame = true;
        }
        else
        {
            rightLetris = false;
            StartCoroutine(WaitForNextMoving(0.5f));
        }
    }

    /// <summary>
    /// Resumes the game clock before drawing the next move.
    /// </summary>
    IEnumerator WaitForNextMoving(float sec)
    {
        yield return new WaitForSeconds(sec);
        ContinueGameTime();
        NextMoving();
    }

    /// <summary>
    /// Releases the objects this controller instantiated and the cutting component before the base
    /// exit runs.
    /// </summary>
    public override void ExitGame()
    {
        AudioManager.Destroy();
        corteninja.enabled = false;
        Destroy(GEInstantiateProgressBarTimerGame);
        Destroy(GEInstantiateHeartController);
        if (letrisInstantiate != null) {
            letrisInstantiate.GetComponent<fallingandcuttingLetrisLengua5>().DestroyAll();
        }
        Destroy(GEInstantiateLevelLengua5);

        base.ExitGame();
    }

    /// <summary>
    /// Describes the move currently in play through its ToString.
    /// </summary>
    public override string getPlayDescription()
    {
        return actualJugadaRespuestas[move].ToString();
    }
}
