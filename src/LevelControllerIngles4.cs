/*
 * Runs an English fill-in-the-blank level. Start wires up the scene and sounds, picks a random
 * move and, after half a second, deals its question and four shuffled answer eggs. Clicking an egg
 * makes the hen jump and records the choice. When a shot egg hits the UFO, the UFO calls
 * EnterEggOvni, which routes to RightPosition or FailExercise. Both paths wait in coroutines
 * before NextMoving deals another move, unless the exercise count is reached. A streak of
 * exerciseTotalBonus right answers spawns a bonus level, whose ContinueGame call resumes play.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelControllerIngles4 : LevelController
{
    private GameObject GETextAnswer;
    /// <summary>
    /// Moves still to play; NextMoving removes each finished one, so no move repeats in a run.
    /// </summary>
    private List<JugadaRespuestasIngles4> actualJugadaRespuestas = new List<JugadaRespuestasIngles4>();
    private JugadasLevelIngles4 jugadasLevel;
    public GameObject progressBarTimerGame;
    private GameObject GEInstantiateProgressBarTimerGame;

	public Sprite spriteBackGround;

    private GameObject GEBackground;

    /// <summary>
    /// Set true while a right answer is being shown and back to false when SetAnswers deals new
    /// eggs.
    /// </summary>
    public bool blockButton = false;

    private GameObject[] geAnswers;
    private GameObject GEQuestion;

    public GameObject GELevelIngles4;
    private GameObject GEInstantiateLevelIngles4;

    public AudioManager AudioManager;
    public AudioClip hitSound;
    public AudioClip failSound;
    public AudioClip shootHen;
    public AudioClip eggbreak;
    public AudioClip gameMusic;

    public AudioClip showEggSound;
        
    public GameObject GEBonusLevel;

	/// <summary>
	/// The bonus starts when exerciseNowBonus, the streak of right answers, reaches this;
	/// FailExercise and ContinueGame reset the streak.
	/// </summary>
	public int exerciseTotalBonus = 3;
	public int exerciseNowBonus = 0;
	private float secondsBeforeBonus;

	private Sprite backgroundold;

	private GameObject GESaucepan;

	public GameObject GEOvni;
	private GameObject GEInstantiateOvni;

	/// <summary>
	/// After four RemoveChiken calls, GetPositionChiken returns null.
	/// </summary>
	private int totalChikens = 4;
	public GameObject GEGroupChikens;
	public GameObject[] GEChikens;
	private int actualChiken = 0;

	private GameObject GEGroupWorms;

	public Sprite spriteEggSelect;
	public Sprite spriteEggStandar;

	private TextMesh questiontext;
    private GameObject GEInstantiateGroupChikens;
    
	/// <summary>
	/// Answer index of the chosen egg, -1 while none is chosen; EnterEggOvni compares it with the
	/// correct index.
	/// </summary>
	private int answerindexSelect = -1;

	/// <summary>
	/// Gate for LoadOvni; set true on a right hit and false on a wrong one.
	/// </summary>
	private bool NuevoOvni = true;
    public Texture textureCloud;

    public GameObject TextoEfimeroGO;

    private GameObject GEHenSelector;
    public bool MostrarHuevoElegido = false;
    public GameObject PrefabHuevoFlotante;
    public GameObject HuevoGallina = null;
    public Vector3 GEHenSelectorInitialPos;
 public override void Start()
    {
        base.Start();
        jugadasLevel = JugadasLevelIngles4.getInstance();
        jugadasLevel.ResetJugadasLevel();
        actualJugadaRespuestas = jugadasLevel.LevelMoves;
        GEInstantiateProgressBarTimerGame = (GameObject)Instantiate(progressBarTimerGame);
        GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().Level = gameObject;
        GEInstantiateLevelIngles4 = (GameObject)Instantiate(GELevelIngles4);

        GameObject nubes = GameObject.Find("nubes_ingles4");
        nubes.renderer.material.mainTexture = textureCloud;

        // The background sprite is cleared here and kept in backgroundold, so ExitGame can put it
        // back.
        GEBackground=GameObject.Find("fondo_level");
        if (GEBackground != null) {
            backgroundold = GEBackground.GetComponent<SpriteRenderer>().sprite;
            GEBackground.GetComponent<SpriteRenderer>().sprite = null;
        }
        // Empty parent for the hen and its pins, so SaltoGallina's tweens move both together.
        GEHenSelector = new GameObject();

        GameObject GEHen=GameObject.Find("GEHen");
        GameObject GEPins=GameObject.Find("GEPins");

        GEHenSelector.transform.position = GEHen.transform.position;
        GEHenSelectorInitialPos = GEHenSelector.transform.position;

        GEHen.transform.parent = GEHenSelector.transform;
        GEPins.transform.parent = GEHenSelector.transform;

        GEHen.GetComponent<DragShotMoverIngles4>().levelControllerIngles4 = this;

        GEHenSelector.transform.parent = gameObject.transform;

        GameObject ciegoIngles=GameObject.Find("cielo_Ingles");
        ciegoIngles.GetComponent<SpriteRenderer>().sprite=spriteBackGround;


        GameObject TextoPregunta =GameObject.Find("TextoPregunta");

        if (TextoPregunta.transform.childCount > 0)
        {
            foreach (Transform questiontextTransform in TextoPregunta.transform)
            {
                if (questiontextTransform.gameObject.name.Equals("questiontext"))
                {
                    questiontext = questiontextTransform.gameObject.GetComponent<TextMesh>();
                }
            }
        }
        // Keeps the text's depth from the camera; ViewportToWorldPoint reads z as that distance,
        // placing the text at the top edge, 55% across.
        float z = (TextoPregunta.transform.position - Camera.main.transform.position).z;
		TextoPregunta.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.55f, 1f,z));

        AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
        AudioManager.AddFX("Fail", failSound, 1f);
        AudioManager.AddFX("Hit", hitSound, 1f);
        AudioManager.AddFX("shootHen", shootHen, 1f);
        AudioManager.AddFX("eggbreak", eggbreak, 1f);
        AudioManager.AddFX("showEggSound", showEggSound, 1f);

        AudioManager.AddMusica(gameMusic);
        AudioManager.PlayMusica();

        GEInstantiateGroupChikens = (GameObject)Instantiate(GEGroupChikens);
        // A child is stored only if its name is GEChiken plus the next expected index, in
        // hierarchy order; a child met before its turn is skipped and its slot stays null.
        if (GEInstantiateGroupChikens.transform.childCount > 0)
        {
            GEChikens = new GameObject[GEInstantiateGroupChikens.transform.childCount];
            int i = 0;
            foreach (Transform ChikenTransform in GEInstantiateGroupChikens.transform)
            {
                if(ChikenTransform.gameObject.name.Equals("GEChiken" + i)){
                    GEChikens[i] = ChikenTransform.gameObject;
                    i++;
                }
            }
        }

        GameObject _puntuaciones = GameObject.Find("_Puntuaciones(Clone)");

        _puntuaciones.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);

        // Answer eggs are collected the same way, by the names GEAnswer0, GEAnswer1 and so on.
        GameObject GEGroupAnswers = GameObject.Find("GEGroupAnswers");
        if (GEGroupAnswers.transform.childCount > 0)
        {
            geAnswers = new GameObject[GEGroupAnswers.transform.childCount];
            int i = 0;
            foreach (Transform GEAnswerTransform in GEGroupAnswers.transform)
            {
                if (GEAnswerTransform.gameObject.name.Equals("GEAnswer" + i))
                {
                    geAnswers[i] = GEAnswerTransform.gameObject;
                    i++;
                }
            }
        }

        // Integer Random.Range excludes the upper bound, so move runs from 0 to Count - 1.
        move = UnityEngine.Random.Range(0, (actualJugadaRespuestas.Count));
        StartCoroutine(WaitForStartSecuencialSpeak(0.5f));


    }

    /// <summary>
    /// Squash-and-stretch jump of the hen group: dip to 0.1 s, rise 0.25 units to 0.3 s, squash at
    /// 0.3 s, stretch at 0.5 s, fall from 0.5 to 0.7 s, squash at 0.7 s and normal scale by 0.9 s.
    /// A fresh floating egg then appears above the hen.
    /// </summary>
    private void SaltoGallina()
    {
        GameObject GEHen = GEHenSelector;
        // Snapping back first makes each jump start from the resting height, even if an earlier
        // jump was still in the air.
        GEHen.transform.position = GEHenSelectorInitialPos;

        float positionOriginalY = GEHen.transform.position.y;
        float tiempoAnimacion = 0.1f;
        float tiempoAnimacion2 = 0.2f;

		LeanTween.moveY(GEHen, GEHen.transform.position.y - 0.05f, tiempoAnimacion);
		LeanTween.scale(GEHen, new Vector3(1.1f,0.9f,1f), tiempoAnimacion);

        LeanTween.moveY(GEHen, GEHen.transform.position.y +0.25f, tiempoAnimacion2).setDelay(tiempoAnimacion).setEase(LeanTweenType.easeOutQuart);
		LeanTween.scale(GEHen, new Vector3(0.9f,1.1f,1f), tiempoAnimacion).setDelay(tiempoAnimacion);

		LeanTween.scale(GEHen, new Vector3(1.05f,0.95f,1f), tiempoAnimacion).setDelay(tiempoAnimacion2+tiempoAnimacion);
		LeanTween.scale(GEHen, new Vector3(0.9f,1.1f,1f), tiempoAnimacion).setDelay(tiempoAnimacion2+tiempoAnimacion2+tiempoAnimacion);

		LeanTween.moveY(GEHen, positionOriginalY, tiempoAnimacion2).setDelay(tiempoAnimacion2+tiempoAnimacion2+tiempoAnimacion).setEase(LeanTweenType.easeInQuart);
		LeanTween.scale(GEHen, new Vector3(1.1f,0.9f,1f), tiempoAnimacion).setDelay(3*tiempoAnimacion2+tiempoAnimacion);
		LeanTween.scale(GEHen, new Vector3(1f,1f,1f), tiempoAnimacion).setDelay(3*tiempoAnimacion2+tiempoAnimacion+tiempoAnimacion);

        // Only one floating egg is kept; the previous one goes before a new one is made 1.25 units
        // above the hen.
        if(MostrarHuevoElegido)
            Destroy(HuevoGallina);
        AudioManager.PlayFX("showEggSound");
        HuevoGallina = (GameObject)Instantiate(PrefabHuevoFlotante, GEHenSelector.transform.position + Vector3.up* 1.25f , Quaternion.identity);
        HuevoGallina.transform.parent = gameObject.transform;
        MostrarHuevoElegido = true;
    }
    /// <summary>
    /// Integer Random.Range(-1, 1) gives -1 or 0, so the message lands up to one unit left of or
    /// below the source, scaled to 30%.
    /// </summary>
    public void NoHayHuevos(GameObject ObjetoFuente)
    {
        GameObject TextEfimeroObject = (GameObject)Instantiate(TextoEfimeroGO, ObjetoFuente.transform.position + (new Vector3(Random.Range(-1, 1), Random.Range(-1, 1), 0f)), Quaternion.identity);
        TextEfimeroObject.transform.localScale = 0.3f * TextEfimeroObject.transform.localScale;
        TextEfimeroObject.GetComponent<TextoEfimero>().Inicializar("Choose an\negg first!", 1f);
    }
	public void AudioShootHen(){
		AudioManager.PlayFX ("shootHen");
	}
	public void AudioEggBreak(){
		AudioManager.PlayFX ("eggbreak");
	}

	/// <summary>
	/// After spawning, the flag is cleared, so later SetAnswers calls add no second UFO until a
	/// right hit sets it again.
	/// </summary>
	public void LoadOvni(){
		if (NuevoOvni) {
            // The int range 1 to 3 yields 1 or 2, which picks both the spawn marker and the
            // matching laser size.
            int tamanoLaser = Random.Range(1, 3);
			GameObject GEInstantiateOvnis = GameObject.Find ("GEInstantiateOvnis" + tamanoLaser);
			GEInstantiateOvni = (GameObject)Instantiate (GEOvni, GEInstantiateOvnis.transform.position, Quaternion.identity);
            
			GEInstantiateOvni.GetComponent<OvniControllerIngles4> ().levelControllerIngles4 = this;
            GEInstantiateOvni.GetComponent<OvniControllerIngles4>().SetTypeLaser(tamanoLaser);
			NuevoOvni = false;
		}

	}

	public GameObject GetPositionChiken(){
		if(actualChiken<totalChikens)
			return GEChikens [actualChiken];
		else{
			return null;
		}
	}

	public void RemoveChiken(){
		actualChiken++;
	}

	// Update is called once per frame
	public override void Update()
	{
		if (!waitToFinish)
        {
			base.Update();
		}
	}

	private IEnumerator WaitForStartSecuencialSpeak(float sec)
    {
		yield return new WaitForSeconds(sec);
		startGame = true;
        SetAnswers(actualJugadaRespuestas[move]);
        SetQuestion(actualJugadaRespuestas[move].pregunta);
    }
    /// <summary>
    /// Deals answers onto the four eggs in random order. Each pass draws one of the answers still
    /// left, writes its text and original index onto egg j, then removes it. Example with A, B, C,
    /// D: r = 2 puts C on egg 0 and leaves A, B, D for a draw from three. The move needs at least
    /// four answers.
    /// </summary>
    private void SetAnswers(JugadaRespuestasIngles4 ListRespuestasAux) {
        List<Answer> answers = new List<Answer>();
        for (int i = 0; i < ListRespuestasAux.respuestas.Count; i++)
        {
            Answer answerCopy = new Answer();
            answerCopy.setAnswer(ListRespuestasAux.respuestas[i]);
            // The original index survives the shuffle, so a choice can be matched against
            // indicerespuestacorrecta.
            answerCopy.setAnswerIndex(i);
            answers.Add(answerCopy);
        }

        int iterations = 4;
        for (int j = 0; j < iterations; j++)
        {
            int r = Random.Range(0, iterations - j);
            if (geAnswers[j].transform.childCount > 0)
            {
                foreach (Transform GEAnswersTextTransform in geAnswers[j].transform)
                {
                    if (GEAnswersTextTransform.gameObject.name.Equals("GEAnswerText"))
                    {
                        GEAnswersTextTransform.gameObject.GetComponent<TextMesh>().text = answers[r].getAnswer();
                    }
                }
            }
            geAnswers[j].GetComponent<AnswerControllerIngles4>().GELevel = gameObject;
            geAnswers[j].GetComponent<AnswerControllerIngles4>().answerindex = answers[r].getAnswerIndex();
            geAnswers[j].GetComponent<AnswerControllerIngles4>().Reactivar();

            answers.RemoveAt(r);
        }

        blockButton = false;

        GetPositionChiken();

        LoadOvni();
    }
    /// <summary>
    /// Starts the current move's question audio and shows the text wrapped at 40 characters.
    /// </summary>
    private void SetQuestion(string pregunta)
    {
        
        Camera.main.GetComponent<AudiosInglesController>().startAudioPregunta(actualJugadaRespuestas[move].preguntaAudio);
        questiontext.text = ResolveTextSize(pregunta,40);
    }
    /// <summary>
    /// Shows the solved sentence: the five-underscore blank is filled with the correct answer, the
    /// text is wrapped, and that answer gets a lime rich-text color tag.
    /// </summary>
    private void ResetQuestion(JugadaRespuestasIngles4 ListRespuestasAux)
    {

        string TextoReemplazado = ListRespuestasAux.pregunta;
        TextoReemplazado = TextoReemplazado.Replace("_____", ListRespuestasAux.respuestas[ListRespuestasAux.indicerespuestacorrecta]);
        string textoCompleto = Utils.getInstance().ResolveTextSize(TextoReemplazado, 40);
        textoCompleto = textoCompleto.Replace(ListRespuestasAux.respuestas[ListRespuestasAux.indicerespuestacorrecta], "<color=lime>" + ListRespuestasAux.respuestas[ListRespuestasAux.indicerespuestacorrecta]+ "</color>");
        questiontext.text = textoCompleto;
    }


    /// <summary>
    /// Drops the finished move so it cannot return, then picks randomly among those left.
    /// </summary>
    private void NextMoving() {
        questiontext.text = string.Empty;
        actualJugadaRespuestas.RemoveAt(move);

        move = UnityEngine.Random.Range(0, (actualJugadaRespuestas.Count));

        SetQuestion(actualJugadaRespuestas[move].pregunta);
        SetAnswers(actualJugadaRespuestas[move]);
    }

	public int GetAnwerIndex(){
		return answerindexSelect;
	}

	/// <summary>
	/// Called when a shot egg hits the UFO. Removes the floating egg, then scores the choice. It
	/// returns true only for a right answer, which the UFO uses to start falling. The eggs get
	/// Desactivar(false) after a right answer and Desactivar(true) after a wrong one.
	/// </summary>
	public bool EnterEggOvni(){
        if (HuevoGallina != null)
        {
            HuevoGallina.GetComponent<HuevoSeleccionadoIngles4>().Desaparicion();
            MostrarHuevoElegido = false;
            HuevoGallina = null;
        }
		if (answerindexSelect == actualJugadaRespuestas [move].indicerespuestacorrecta) {
			RightPosition ();
			NuevoOvni = true;
			for(int i=0;i<geAnswers.Length;i++){
				if(geAnswers[i]!=null)
					geAnswers[i].GetComponent<AnswerControllerIngles4>().Desactivar(!NuevoOvni);
			}
			return NuevoOvni;
		} else {
			FailExercise();
			NuevoOvni = false;
			for(int i=0;i<geAnswers.Length;i++){
				if(geAnswers[i]!=null)
					geAnswers[i].GetComponent<AnswerControllerIngles4>().Desactivar(!NuevoOvni);
			}
			return NuevoOvni;
		}

	}

	/// <summary>
	/// All eggs are reset to the standard sprite before the clicked one gets the selected sprite,
	/// so only one shows as chosen.
	/// </summary>
	public void OnClickButton(GameObject GEButton, int answerindex){
		SaltoGallina();
		ResetEggsAnswers ();
		answerindexSelect = answerindex;

		GEButton.GetComponent<SpriteRenderer> ().sprite = spriteEggSelect;
    }
    private void ResetEggsAnswers(){
		for(int i=0;i<geAnswers.Length;i++){
			if(geAnswers[i]!=null)
				geAnswers[i].GetComponent<SpriteRenderer> ().sprite = spriteEggStandar;
		}
	}

	public override void CatchWord(GameObject word)
	{

	}

	/// <summary>
	/// Plays the hit sound and the spoken answer, reveals the solution, locks the eggs and pauses
	/// game time. The wait before going on is the clip length (at least 1 s) plus 0.5 s; a 0.6 s
	/// clip gives 1.5 s.
	/// </summary>
	public override void RightPosition(GameObject GEButton = null)/*PREGUNTA contestada CORRECTAMENTE*/
    {
        AudioManager.PlayFX("Hit");
        Camera.main.GetComponent<AudiosInglesController>().startAudioRespuestawWithoutTime(actualJugadaRespuestas[move].respuestaAudios[answerindexSelect]);
        float secondsAudio = Camera.main.GetComponent<AudiosInglesController>().LenghtAudioRespuesta(actualJugadaRespuestas[move].respuestaAudios[answerindexSelect]);

        ResetQuestion(actualJugadaRespuestas[move]);

        if(secondsAudio < 1){
            secondsAudio = 1;
		}
		blockButton = true;
		ResetEggsAnswers ();
		// Cleared only after the audio lookups above, which still need the chosen index.
		answerindexSelect = -1;
		Destroy(GEButton);
		base.RightPosition (GEButton);
		NextExercise (true);

        PauseGameTime();
        exerciseNowBonus++;
        // With exerciseTotalBonus 3, the third right answer in a row opens the bonus level instead
        // of the next move.
        if (exerciseNowBonus == exerciseTotalBonus && exerciseTotalBonus > 0 )
        {
            // SetQuestion still starts the current move's question audio, even with empty text.
            SetQuestion(string.Empty);
            StartCoroutine(WaitForStartBonus(secondsAudio+0.5f));
        }
        else
        {
            StartCoroutine(WaitForStartContinueExercise(secondsAudio+0.5f));
        }
	}

    /// <summary>
    /// After the wait, moves the camera to marker 2, spawns the bonus level linked back here for
    /// ContinueGame, and hides the timer bar.
    /// </summary>
    private IEnumerator WaitForStartBonus(float sec)
    {
        yield return new WaitForSeconds(sec);
        CameraControllerGames.getInstance().moveToMarker(2);
        GameObject GEInstantiateBonusLevel = (GameObject)Instantiate(GEBonusLevel);
        GEInstantiateBonusLevel.GetComponent<BonusIngles2>().GELevel = gameObject;
        GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().showProgress = false;
    }
    /// <summary>
    /// Return path from the bonus: camera to marker 4, timer bar shown, play resumes at once and
    /// the streak restarts.
    /// </summary>
    public void ContinueGame()
    {
        CameraControllerGames.getInstance().moveToMarker(4);
        GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().showProgress = true;
        StartCoroutine(WaitForStartContinueExercise(0f));
        exerciseNowBonus = 0;
    }
    /// <summary>
    /// Once exerciseNow has reached exercise, only startGame is set and no move is dealt; otherwise
    /// the next move follows 0.5 s later.
    /// </summary>
    private IEnumerator WaitForStartContinueExercise(float sec)
    {
        yield return new WaitForSeconds(sec);
        if (exerciseNow == exercise)
        {
            startGame = true;
        }
        else
        {
            StartCoroutine(WaitForNextMoving(0.5f));
        }
	}

	/// <summary>
	/// Game time, paused in RightPosition, runs again just before the next move.
	/// </summary>
	private IEnumerator WaitForNextMoving(float sec){
		yield return new WaitForSeconds (sec);
        ContinueGameTime();
		NextMoving ();
	}

	/// <summary>
	/// Breaks the streak, plays the fail sound, clears the choice and goes on after 0.5 s without
	/// revealing the answer.
	/// </summary>
	public override void FailExercise(GameObject GEButton = null)/*PREGUNTA contestada INCORRECTAMENTE*/
    {
        exerciseNowBonus = 0;
        AudioManager.PlayFX("Fail");
        ResetEggsAnswers();
        answerindexSelect = -1;
        base.FailExercise(GEButton);
        NextExercise(true);
        StartCoroutine(WaitForStartContinueExercise(0.5f));
    }
	/// <summary>
	/// Destroys what Start created and restores the saved background sprite before the base exit.
	/// </summary>
	public override void ExitGame()/*Cuando se Sale del nivel*/
    {
		AudioManager.Destroy ();
		Destroy(GEInstantiateProgressBarTimerGame);
		for(int i=0;i<geAnswers.Length;i++){
			Destroy(geAnswers[i]);
		}
		Destroy (GEInstantiateOvni);
		Destroy (GEInstantiateGroupChikens);
		Destroy (GEInstantiateLevelIngles4);
		GEBackground.GetComponent<SpriteRenderer> ().sprite = backgroundold;
        base.ExitGame();
    }
    public override string getPlayDescription()
    {
		return actualJugadaRespuestas [move].ToString();
    }

    private string ResolveTextSize(string input, int lineLength)
    {
        // Split the string into individual words, using the space separator.
        string[] words = input.Split(" "[0]);
        string resultText = string.Empty;
        // Concatenate each word to the end of the current line, until the
        // line's length is greater than X. If the line becomes too long,
        // start a new line.

        string currentline = string.Empty;

        foreach (string s in words)
        {
            string test = currentline + " " + s;
            if (test.Length > lineLength) // Adjust this value to get the maximum characters you want on a single line.
            {
                resultText = resultText + currentline + "\n";
                currentline = "";
                currentline += s;
            }
            else
            {
                currentline = test;
            }
        }
        // If there is text on the last line, add it to the output.
        resultText += currentline;
        return resultText.Substring(1, resultText.Length - 1);
    }
}
