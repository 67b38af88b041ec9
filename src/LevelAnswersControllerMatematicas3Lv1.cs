/*
 * Runs a math quiz level. It picks a random move from the level's list, shows its question with
 * the unknown marked, and spawns shuffled answer baskets whose hits arrive through OnClickButton.
 * A correct index clears the baskets and then either queues the next move or, after
 * exerciseTotalBonus correct answers in a row, starts a bonus level; play resumes through
 * ContinueGame with the timer restored. A wrong index costs a heart. Coroutines chain these steps
 * with short delays, clearing and setting startGame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class LevelAnswersControllerMatematicas3Lv1 : LevelController
{

	GameObject GETextAnswer;
	JugadasLevelMatematicas3 jugadasLevel;
	public GameObject progressBarTimerGame;
	GameObject GEInstantiateProgressBarTimerGame;
	public Sprite spriteBackGround;
	GameObject GEBackground;
	public bool blockButton;

	public GameObject geAnswerLevel1;
	GameObject[] geAnswers;
	Vector2 vCenter;
	Vector2 vCenterBasket;
	Vector2 vGERightBlock;
	int indexAnswersRight;
	public GameObject GEBall;
	GameObject GEInstantiateBall;
	Vector2 distancelevel;
	Vector2 distancebox;
	Vector2 realleveldistance;
	GameObject GEStartBaskets;
	private TextMesh questionText;
	private TextMesh questionTextSombra;
	public GameObject hitParticle;
	public GameObject failParticle;
	public Sprite spriteAnsewerBackGround1;
	public Sprite spriteAnsewerForeGround1;
	public Sprite spriteAnsewerBackGround2;
	public Sprite spriteAnsewerForeGround2;
	public GameObject GERespawnEffect;
	private GameObject GEquestionText;
	private GameObject SombraTexto;
	public float DistanciaSombra;

	public AudioManager AudioManager;
	public AudioClip hitSound;
	public AudioClip failSound;
	public AudioClip gameMusic;
	public AudioClip golpeSound;
	public AudioClip cogerSound;
	public AudioClip soltarSound;
	public AudioClip reboteSound;

	public GameObject GEBonusLevel;
	/// <summary>
	/// Counts correct answers since the last fail or bonus.
	/// </summary>
	public int exerciseNowBonus = 0;
	public int exerciseTotalBonus = 3;
	/// <summary>
	/// Holds the timer time already used when the bonus began, so time spent in the bonus is not
	/// counted.
	/// </summary>
	private float secondsBeforeBonus = 0;

	public float VelocityBasket = 300;

	public GameObject GEHeartController;
	GameObject GEInstantiateHeartController;

	/// <summary>
	/// The move at index move is the one on screen; NextMoving removes it before picking the next.
	/// </summary>
	List<JugadaRespuestasMatematicas3> actualJugadaRespuestas = new List<JugadaRespuestasMatematicas3>();

	public override void Start()
	{
		base.Start();

		jugadasLevel = JugadasLevelMatematicas3.getInstance();
		jugadasLevel.ResetJugadasLevel();
		// The level number selects one of four move lists; any other level leaves the list empty.
		if (level == 1)
		{
			actualJugadaRespuestas = jugadasLevel.LevelMoves1;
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


		var distance = progressBarTimerGame.transform.position - Camera.main.transform.position;
		if (GEInstantiateProgressBarTimerGame == null)
		{
			GEInstantiateProgressBarTimerGame = (GameObject)Instantiate(progressBarTimerGame);
			GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().Level = this.gameObject;
		}
		var calculateScale = 0f;
		calculateScale = 0.2657775f;
		PuntuacionGameObject.transform.localScale = new Vector3(calculateScale, calculateScale, 0f);

		GameObject geGroupDown = GameObject.Find("GEGroupDown");
		// Viewport y 0.075 is near the bottom edge; only the group's y changes, computed at the
		// depth of the timer bar.
		var newPosition = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.075f, distance.z));
		geGroupDown.transform.position = new Vector3 (geGroupDown.transform.position.x, newPosition.y, geGroupDown.transform.position.z);

		GEBackground = GameObject.Find("fondo_level");
		if (GEBackground != null)
		{
			GEBackground.GetComponent<SpriteRenderer>().sprite = spriteBackGround;
		}

		GEStartBaskets = GameObject.Find("GEStartBaskets");
		GEquestionText = GameObject.Find("questiontext");
		GEquestionText.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.23f, distance.z));
		questionText = GEquestionText.GetComponent<TextMesh>();
		questionText.richText = true;
		SombraTexto = GameObject.Find("questiontextSombra");
		// The shadow copy is offset from the question text by DistanciaSombra to the right,
		// downward and along z.
		SombraTexto.transform.position = new Vector3(GEquestionText.transform.position.x + DistanciaSombra, GEquestionText.transform.position.y - DistanciaSombra, GEquestionText.transform.position.z + DistanciaSombra);
		questionTextSombra = SombraTexto.GetComponent<TextMesh>();
		questionTextSombra.richText = true;

		GameObject geCenterBaskets = GameObject.Find("GECenterBaskets");
		vCenterBasket = geCenterBaskets.transform.position;

		GameObject geRightBlock = GameObject.Find("GERightBlock");
		vGERightBlock = geRightBlock.transform.position;

		GameObject GECenter = GameObject.Find("GECenter");
		vCenter = GECenter.transform.position;
		GEInstantiateBall = (GameObject)GameObject.Instantiate(GEBall, vCenter, Quaternion.identity);
		// The ball starts at GECenter and gets this controller through lvl1.
		GEInstantiateBall.GetComponent<BallControllerMatematicas3>().lvl1 = this;

		// The move is chosen now but shown only after the 2 s wait below.
		move = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);

		StartCoroutine(WaitForStartSecuencialSpeak(2f));

		this.AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
		// These names are the keys that PlayFX uses later, such as Hit and Fail.
		this.AudioManager.AddFX("Fail", this.failSound, 1.0f);
		this.AudioManager.AddFX("Hit", this.hitSound, 1.0f);
		this.AudioManager.AddFX("Golpe", this.golpeSound, 1.0f);
		this.AudioManager.AddFX("Coger", this.cogerSound, 0.3f);
		this.AudioManager.AddFX("Soltar", this.soltarSound, 1.0f);
		this.AudioManager.AddFX("Rebote", this.reboteSound, 0.3f);
		this.AudioManager.AddMusica(this.gameMusic);
		this.AudioManager.PlayMusica();


		GameObject brilloInferior = GameObject.Find("brilloInferiorMates3");
		brilloInferior.renderer.material.color = new Color(255f, 255f, 255f, 1f);
		// The bottom glow's alpha pulses down to 0.2 and back, every 0.8 s.
		LeanTween.alpha(brilloInferior, 0.2f, 0.8f).setLoopPingPong();

		GEInstantiateHeartController = (GameObject)GameObject.Instantiate(GEHeartController);
		GEInstantiateHeartController.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		GEInstantiateHeartController.transform.parent = this.gameObject.transform;
		GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;

		if (level > 2)
		{
			if (geAnswers != null)
			{
				for (int i = 0; i < geAnswers.Length; i++)
				{
					if (geAnswers[i] != null)
					{
						geAnswers[i].transform.eulerAngles = new Vector3(0, 0, 50);
						if (level == 3)
						{
							LeanTween.rotate(geAnswers[i], new Vector3(0, 0, 310), 10).setLoopPingPong();
						}
						if (level == 4)
						{
							LeanTween.rotate(geAnswers[i], new Vector3(0, 0, 310), 5).setLoopPingPong();
						}

					}
				}
			}
		}

	}

	public override void Update()
	{
		if (!waitToFinish)
		{
			base.Update();
		}
	}

	IEnumerator WaitForStartSecuencialSpeak(float sec)
	{
		yield return new WaitForSeconds(sec);
		startGame = true;
		// Builds the baskets for the chosen move and then pops in its question.
		SetAnswers(actualJugadaRespuestas[move].respuestas);
		SetQuestion(actualJugadaRespuestas[move].pregunta);
	}

	/// <summary>
	/// Cleans up particle effects in two stages. With Destruir false, the effect stops emitting
	/// after the wait and is destroyed 2 s later, so it is gone about Segundos + 2 s after the
	/// call. With Destruir true, the object is destroyed right after the wait.
	/// </summary>
	IEnumerator DestruirEnSegundos(GameObject Objeto, float Segundos, bool Destruir = false)
	{
		yield return new WaitForSeconds(Segundos);
		if (Destruir)
		{
			UnityEngine.Object.Destroy(Objeto);
		}
		else
		{
			Objeto.GetComponent<ParticleSystem>().Stop();
			StartCoroutine(DestruirEnSegundos(Objeto, 2f, true));
		}
	}

	void SetAnswers(List<string> ListRespuestasAux)
	{
		indexAnswersRight = 0;
		List<Answer> ListRespuestas = new List<Answer>();
		for (int i = 0; i < ListRespuestasAux.Count; i++)
		{
			Answer answeraux = new Answer();
			answeraux.setAnswer(ListRespuestasAux[i]);
			// Each answer keeps its original list position as its index, so the shuffle below does
			// not change which index is correct.
			answeraux.setAnswerIndex(i);
			ListRespuestas.Add(answeraux);
		}

		wordposition(ListRespuestasAux.Count);

		geAnswers = new GameObject[ListRespuestasAux.Count];
		for (int i = 0; i < ListRespuestasAux.Count; i++)
		{

			// k picks a random remaining answer, and the RemoveAt at the end of the loop drops it,
			// so each answer lands in exactly one basket in shuffled order.
			int k = UnityEngine.Random.Range(0, ListRespuestas.Count);


			geAnswers[i] = (GameObject)GameObject.Instantiate(geAnswerLevel1);
			geAnswers[i].GetComponent<BasketMoveControllerMatematicas3>().journeyTime = VelocityBasket;
			// Only slots 0 to 2 get a position, stacked upward by distancebox.y. With three
			// answers, Count / 2 is integer 1, so slot 0 sits one step below vCenterBasket. Level
			// 1 also shifts the x of each slot.
			if (level != 1)
			{
				if (i == 0)
				{
					geAnswers[i].transform.position = new Vector2(vCenter.x, vCenterBasket.y - distancebox.y *  (ListRespuestasAux.Count /2));
				}
				if (i == 1)
				{
					geAnswers[i].transform.position = new Vector2(vGERightBlock.x, geAnswers[i - 1].transform.position.y + distancebox.y);
				}
				if (i == 2)
				{
					geAnswers[i].transform.position = new Vector2(vCenterBasket.x, geAnswers[i - 1].transform.position.y + distancebox.y);
				}



			}
			else
			{
				if (i == 0)
				{
					geAnswers[i].transform.position = new Vector2(vCenter.x - 1.5f, vCenterBasket.y - distancebox.y * (ListRespuestasAux.Count / 2));
				}
				if (i == 1)
				{
					geAnswers[i].transform.position = new Vector2(vGERightBlock.x - 2f, geAnswers[i - 1].transform.position.y + distancebox.y);
				}
				if (i == 2)
				{
					geAnswers[i].transform.position = new Vector2(vCenterBasket.x + 2f, geAnswers[i - 1].transform.position.y + distancebox.y);
				}
			}


			GameObject GERespawnEffectaux = (GameObject)GameObject.Instantiate(GERespawnEffect, geAnswers[i].transform.position, Quaternion.identity);
			GERespawnEffectaux.transform.parent = gameObject.transform;
			// The spawn effect stops after 2 s and is destroyed 2 s after that.
			StartCoroutine(DestruirEnSegundos(GERespawnEffectaux, 2f));

			// a picks one of two sprite pairs, used for this basket's background and foreground
			// together.
			int a = UnityEngine.Random.Range(0, 2);
			var childscount = geAnswers[i].transform.childCount;
			if (childscount > 0)
			{
				foreach (Transform child in geAnswers[i].transform)
				{
					if (child.gameObject.name.Equals("answertext1"))
					{
						// The answer text wraps at 20 characters per line.
						child.gameObject.GetComponent<TextMesh>().text = ResolveTextSize(ListRespuestas[k].getAnswer(), 20);
					}
					if (child.gameObject.name.Equals("answerballenter"))
					{
						child.gameObject.GetComponent<AnswerControllerMatematicas3>().GELevel = this.gameObject;
						child.gameObject.GetComponent<AnswerControllerMatematicas3>().answerindex = ListRespuestas[k].getAnswerIndex();
					}
					if (child.gameObject.name.Equals("answerbackground"))
					{
						if (a == 0)
						{
							child.gameObject.GetComponent<SpriteRenderer>().sprite = spriteAnsewerBackGround1;
						}
						else
						{
							child.gameObject.GetComponent<SpriteRenderer>().sprite = spriteAnsewerBackGround2;
						}
					}
					if (child.gameObject.name.Equals("answerforeground"))
					{
						if (a == 0)
						{
							child.gameObject.GetComponent<SpriteRenderer>().sprite = spriteAnsewerForeGround1;
						}
						else
						{
							child.gameObject.GetComponent<SpriteRenderer>().sprite = spriteAnsewerForeGround2;
						}
					}
				}
			}

			LeanTween.scale(geAnswers[i], new Vector3(0.2f, 0.2f, 0.2f), 2f);

			ListRespuestas.RemoveAt(k);
		}
		blockButton = false;
	}

	private void wordposition(int totalAnswers)
	{
		// Takes the span from the world point at screen x 0 and y equal to half the pixel width,
		// at the depth of GEStartBaskets.
		Vector3 posistionanswer = GEStartBaskets.transform.position - Camera.main.transform.position;
		distancelevel = Camera.main.ScreenToWorldPoint(new Vector3(0, (Camera.main.pixelWidth / 2), posistionanswer.z));
		Vector2 realanswerdistance = -distancelevel;
		// Divides the span by the count, takes two steps off the span, and divides the rest again.
		// With a span of 6 and 3 answers, the step is 2, the rest is 6 - 4 = 2, and the final step
		// is 2/3.
		distancebox = realanswerdistance / (totalAnswers);
		realleveldistance = realanswerdistance - (distancebox * 2);
		distancebox = realleveldistance / (totalAnswers);
	}

	private void SetQuestion(string Pregunta)
	{
		// The placeholder ??? becomes a large bold ? in red on the main text and in black on the
		// shadow.
		string output = Pregunta.Replace("???", "<size=70><color=#ff0000><b> ? </b></color></size>");
		questionText.text = output;
		string output2 = Pregunta.Replace("???", "<size=70><color=#000000><b> ? </b></color></size>");
		questionTextSombra.text = output2;
		// An empty question blanks both texts with no pop-in; RightPosition and the bonus path use
		// this to hide the question.
		if (Pregunta != string.Empty)
		{
			GEquestionText.transform.localScale = new Vector3(0f, 0f, 0f);
			SombraTexto.transform.localScale = new Vector3(0f, 0f, 0f);
			LeanTween.scale(GEquestionText, new Vector3(0.1f, 0.1f, 0.1f), 0.5f).setEase(LeanTweenType.easeInOutBack);
			LeanTween.scale(SombraTexto, new Vector3(0.1f, 0.1f, 0.1f), 0.5f).setEase(LeanTweenType.easeInOutBack);
		}
	}

	private void NextMoving()
	{
		// The answered move is removed first so the random pick cannot repeat it.
		actualJugadaRespuestas.RemoveAt(move);
		move = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);
		SetQuestion(actualJugadaRespuestas[move].pregunta);
		SetAnswers(actualJugadaRespuestas[move].respuestas);
	}

	public void OnClickButton(GameObject GEButton, int answerindex)
	{
		// Each answer replaces the ball with a new one at the center, which grows from zero over
		// 0.5 s.
		Destroy(GEInstantiateBall);
		GEInstantiateBall = (GameObject)GameObject.Instantiate(GEBall, vCenter, Quaternion.identity);
		GEInstantiateBall.transform.localScale = new Vector3(0f, 0f, 0f);
		LeanTween.scale(GEInstantiateBall, new Vector3(0.16f, 0.16f, 0.16f), 0.5f).setEase(LeanTweenType.easeInOutBack);
		GEInstantiateBall.GetComponent<BallControllerMatematicas3>().lvl1 = this;

		// answerindex is the original position that SetAnswers stored, so it matches the move's
		// correct index whatever basket it sits in.
		if (answerindex == actualJugadaRespuestas[move].indicerespuestacorrecta)
		{
			SetQuestion(string.Empty);
			RightPosition(GEButton);
		}
		else
		{
			FailExercise(GEButton);
		}
	}

	public override void CatchWord(GameObject word)
	{
	}

	public override void RightPosition(GameObject GEButton = null)
	{
		this.AudioManager.PlayFX("Hit");

		Instantiate(hitParticle, GEButton.transform.position, Quaternion.identity);

		// Each basket's trail is turned off, and the basket shrinks over 0.5 s and is destroyed
		// after 1 s.
		for (int i = 0; i < geAnswers.Length; i++)
		{
			geAnswers[i].GetComponent<BasketMoveControllerMatematicas3>().Estela.enabled = false;
			LeanTween.scale(geAnswers[i], new Vector3(0f, 0f, 0f), 0.5f).setEase(LeanTweenType.easeOutExpo);
			StartCoroutine(DestruirEnSegundos(geAnswers[i], 1f, true));
		}

		blockButton = true;

		indexAnswersRight++;


		base.RightPosition(GEButton);
		NextExercise(true);
		startGame = false;
		exerciseNowBonus++;
		// With exerciseTotalBonus at 3, the third correct answer in a row starts the bonus after 1
		// s. The next exercise then waits for ContinueGame.
		if (exerciseNowBonus == exerciseTotalBonus && exerciseTotalBonus > 0)
		{
			SetQuestion(string.Empty);
			StartCoroutine(WaitForStartBonus(1f));

		}
		else
		{
			StartCoroutine(WaitForStartContinueExercise(0.5f));
		}
	}

	IEnumerator WaitForStartBonus(float sec)
	{
		yield return new WaitForSeconds(sec);
		// Keeps the elapsed timer time: if TimerResetOffset is 10 and the bonus starts at 40, 30 s
		// are kept.
		secondsBeforeBonus = Time.time - TimerResetOffset;
		CameraControllerGames.getInstance().moveToMarker(2);
		GameObject GEInstantiateBonusLevel = (GameObject)GameObject.Instantiate(GEBonusLevel);
		GEInstantiateBonusLevel.GetComponent<BonusIngles2>().GELevel = this.gameObject;
		GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().showProgress = false;
	}

	/// <summary>
	/// Called after the bonus branch of RightPosition. It moves the camera to marker 4, shows the
	/// bar and resets the streak; 1.5 s later both the exercise and the timer restart.
	/// </summary>
	public void ContinueGame()
	{
		CameraControllerGames.getInstance().moveToMarker(4);
		GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().showProgress = true;
		StartCoroutine(WaitForStartContinueExercise(1.5f));
		StartCoroutine(WaitForStartContinueTime(1.5f));
		exerciseNowBonus = 0;
	}

	IEnumerator WaitForStartContinueTime(float sec)
	{
		yield return new WaitForSeconds(sec);
		this.timeOffSetExercise = Time.time;
		// Shifts the offset so elapsed time picks up where it stopped: resuming at 70 with 30 s
		// kept gives an offset of 40, and 70 - 40 is 30 again.
		TimerResetOffset = Time.time - secondsBeforeBonus;
		startGame = true;
	}

	IEnumerator WaitForStartContinueExercise(float sec)
	{
		yield return new WaitForSeconds(sec);
		// When exerciseNow has reached exercise, no new move is loaded and play is only enabled
		// again; otherwise the next move follows 0.5 s later.
		if (exerciseNow == exercise)
		{
			startGame = true;
		}
		else
		{
			StartCoroutine(WaitForNextMoving(0.5f));
		}
	}

	IEnumerator WaitForNextMoving(float sec)
	{
		yield return new WaitForSeconds(sec);
		startGame = true;

		NextMoving();
	}

	public override void FailExercise(GameObject GEButton)
	{
		// A wrong answer breaks the bonus streak, costs a heart and plays a fail effect at the
		// basket before the base class handles it.
		exerciseNowBonus = 0;
		this.AudioManager.PlayFX("Fail");
		GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLive();
		Instantiate(failParticle, GEButton.transform.position, Quaternion.identity);
		base.FailExercise(GEButton);
	}

	public override void ExitGame()
	{
		// Removes what this level spawned (audio, timer bar, ball, baskets and hearts) and blanks
		// both question texts before the base exit.
		this.AudioManager.Destroy();
		Destroy(GEInstantiateProgressBarTimerGame);
		Destroy(GEInstantiateBall);
		questionText.text = string.Empty;
		questionTextSombra.text = string.Empty;
		for (int i = 0; i < geAnswers.Length; i++)
		{
			Destroy(geAnswers[i]);
		}

		Destroy(GEInstantiateHeartController);
		base.ExitGame();

	}

	public override string getPlayDescription()
	{
		return actualJugadaRespuestas[move].ToString();
	}

	/// <summary>
	/// Wraps words greedily. Each word is added with a leading space until the next one would pass
	/// lineLength, which starts a new line. Only the first line starts with a space, because
	/// currentLine begins empty, and Substring(1) drops it: "one two three" at 20 builds " one two
	/// three" and returns "one two three".
	/// </summary>
	string ResolveTextSize(string input, int lineLength)
	{

		// Split our string into words
		var words = input.Split(new char[] { ' ' });

		// Prepare
		string result = string.Empty;
		string currentLine = string.Empty;

		// Start building our string
		foreach (var item in words)
		{

			// Does our line need a break?
			if ((currentLine + " " + item).Length > lineLength)
			{

				// Does it now need a HARD break?
				result += currentLine + "\n";
				currentLine = item;

				// Not yet...
			}
			else
			{

				// Add to our current line
				currentLine += " " + item;

			}
		}
		result += currentLine;

		// Return our result
		return result.Substring(1, result.Length - 1);
	}
}
