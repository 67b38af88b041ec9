/*
 * Runs one Unity game level with two kinds of round: a question round, where a prompt appears and
 * two answer creatures pop up at random spots, and a word round, where a text prefab is spawned
 * whose words get colliders while the player sprays coloured water from a hose that follows the
 * pointer. Start takes the move lists from JugadasLevelLengua4 by level: level 1 plays only
 * question rounds, levels 2 to 4 only word rounds, and level 5 switches at random between a
 * question mode and three word lists through val. A round flows from LevelCustom into
 * WaitforQuestions or WordsInBase, with FirstReset and DestroyingT swapping the text prefab and
 * choosing the next entry. Good and Fail are the public entry points for a right or wrong answer,
 * and a won round returns through WaitforCorrect to LevelCustom. The shared cursor is idx (entry)
 * plus idx2 (rule or question inside it), and usado flags keep entries and rules from being picked
 * again until ExitGame clears them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class Level1Lengua4 : LevelController {

	public GameObject geAnswerLevel1;
	public GameObject t1;
	public GameObject t2;
	public GameObject t3;
	public GameObject t4;
	public GameObject t5;
	public GameObject t6;
	public GameObject t7;
	public GameObject t8;
	public GameObject t9;
	public GameObject t10;
	public GameObject t11;
	public GameObject Adj;
	public GameObject Sust;
	public GameObject Agudas;
	public GameObject Llanas;
	public GameObject Esdr;
	public GameObject Acent;

	/// <summary>
	/// Current text prefab instance, built by NewText from t1 to t11 by idx and destroyed by
	/// DestroyingT and ExitGame.
	/// </summary>
	private GameObject t;
	private GameObject[] geWords;
	private GameObject Text2;
	private JugadasLevelLengua4 jugadasLevel;
	public GameObject progressBarTimerGame;
	private GameObject GEInstantiateProgressBarTimerGame;
	private TextMesh questionText;
	private GameObject Marcador;
	private GameObject Aciertos;
	private GameObject Total;
	/// <summary>
	/// idx picks the entry in the active move list and idx2 the rule or question inside that entry;
	/// NewText, writingWord, WaitforQuestions and AddingBoxColl all read both, so they must be set
	/// before those run.
	/// </summary>
	private int idx;
	private int idx2;
	/// <summary>
	/// True when a round began with a fresh entry, false when it continued the same one; in
	/// question rounds it chooses the 1 s or 0.5 s delay before the question shows.
	/// </summary>
	private bool normal;
	/// <summary>
	/// Hits in the current word round; EfectoPuntuaciones raises it and JugadasForGood sets it back
	/// to 0 once it reaches the rule's answer count.
	/// </summary>
	private int totalAns;
	public List<JugadaTextoLengua4> actualJugadaRespuestas = new List<JugadaTextoLengua4>();
	public List<JugadaTexto2Lengua4> actualJugadaRespuestas2 = new List<JugadaTexto2Lengua4>();
	public List<JugadaTexto2Lengua4> actualJugadaRespuestas3 = new List<JugadaTexto2Lengua4>();
	public List<JugadaTexto2Lengua4> actualJugadaRespuestas4 = new List<JugadaTexto2Lengua4>();
	/// <summary>
	/// WaitforCorrect destroys every object in this list and empties it at the end of each round.
	/// </summary>
	public List<GameObject> eyes;
	/// <summary>
	/// True until the first round is set up; routes LevelCustom and WordsInBase into FirstReset's
	/// first-call branch and keeps changeval from redrawing val.
	/// </summary>
	private bool firsttime = true;
	/// <summary>
	/// Gate for Update so only one Clouds coroutine runs at a time; Clouds sets it back to true
	/// when it finishes.
	/// </summary>
	private bool clouds = true;

	public LeanTweenType ScaleLeanTweenType = LeanTweenType.easeOutElastic;

	private Vector2 touchPos;
	/// <summary>
	/// Offset from the camera to the background, set in Start; its z is the depth used in every
	/// viewport-to-world conversion here.
	/// </summary>
	private Vector3 levelpos;
	/// <summary>
	/// Minimum viewport distance between the two answer creatures, enforced in WaitforQuestions.
	/// </summary>
	public float DistanciaSeguridadRespuestas = 0.4f;

	//DollarsRain Override
	public int val; //valores random del 1 al 4: 1,marca errores,2 adj,3 sust,4 acent
	/// <summary>
	/// Raw float draw behind val; Convert.ToInt32 rounds it to the nearest whole number, so a draw
	/// between 1.0 and 4.0 gives 1 to 4, e.g. 2.7 gives 3 and 3.8 gives 4.
	/// </summary>
	float randval;
	/// <summary>
	/// val before the last redraw in changeval; FirstReset compares it with val to tell which mode
	/// is being left and which entered. It stays 0 outside level 5.
	/// </summary>
	int prevVal;

	ParticleSystem lps;
	GameObject liquid;

	public GameObject GEHeartController;
	private GameObject GEInstantiateHeartController;
	public GameObject ParticulasAcierto;
	public GameObject ParticulasError;
	public GameObject EfectoDespertar;
	public GameObject EfectoSalpicadura;
	public GameObject EfectoHojasError;
	public Animation Despertar;
	public bool Pressed;
	public AudioManager AudioManager;
	public AudioClip hitSound;
	public AudioClip failSound;
	public AudioClip gameMusic;
	public AudioClip abreOjosSound;
	public AudioClip ambienteSound;
	public AudioClip chorroAguaSound;
	public AudioClip arbolSacudeSound;
	public AudioClip saleRespuestaSound;
	public AudioClip huyeRespuestaSound;

	public GameObject cloud1;
	public GameObject cloud2;
	public GameObject cloud3;
	public GameObject cloud4;

	private GameObject Ans1;
	private GameObject Ans2;
	private GameObject background;
	private GameObject background2;
	private GameObject arboles;
	private GameObject arboles2;
	private GameObject bt;
	private GameObject bt2;
	public List<Sprite> Bocas;
	public GameObject OjosRespuestas;

	public override void Start() {
		base.Start();
		startGame = true;
		
		// The singleton's lists are reset first, then the level picks which ones it plays; levels
		// 2, 3 and 4 all land in actualJugadaRespuestas2, so every word-round method on those
		// levels reads that field.
		jugadasLevel = JugadasLevelLengua4.getInstance();
		jugadasLevel.ResetJugadasLevel();
		
		if (level == 1) {
			actualJugadaRespuestas = jugadasLevel.LevelMoves1;
		}
		
		if (level == 2) {
			actualJugadaRespuestas2 = jugadasLevel.LevelMoves2;
		}
		
		if (level == 3) {
			actualJugadaRespuestas2 = jugadasLevel.LevelMoves3;
		}
		
		if (level == 4) {
			actualJugadaRespuestas2 = jugadasLevel.LevelMoves4;
		}
		
		if (level == 5) {
			actualJugadaRespuestas = jugadasLevel.LevelMoves1;
			actualJugadaRespuestas2 = jugadasLevel.LevelMoves2;
			actualJugadaRespuestas3 = jugadasLevel.LevelMoves3;
			actualJugadaRespuestas4 = jugadasLevel.LevelMoves4;
			// Level 5 starts in a random mode: val 1 is the question round, and 2, 3 and 4 select
			// actualJugadaRespuestas2, 3 or 4 for word rounds.
			randval = UnityEngine.Random.Range(1f,4f);
			val = Convert.ToInt32(randval);
		}
		
		liquid = GameObject.Find("FireLengua4");
		lps = liquid.GetComponent<ParticleSystem>();
		
		// Level 5 uses a different timer component; either one needs Level set to this object.
		// Hearts exist only outside level 5, which is why Fail and ExitGame check the level before
		// touching them.
		GEInstantiateProgressBarTimerGame = (GameObject) Instantiate(progressBarTimerGame);
		if (level != 5) {
			GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().Level = gameObject;
		} else {
			GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController5LevelBonus>().Level = gameObject;
		}
		
		if (level != 5) {
			
			GEInstantiateHeartController = (GameObject) Instantiate(GEHeartController);
			GEInstantiateHeartController.transform.parent = gameObject.transform;
			GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;
		}

		PuntuacionGameObject.transform.localScale = new Vector3(0.3129039f,0.3129039f,0.3129039f);

		background = GameObject.Find("fondo_level");
		background2 = GameObject.Find ("fondo_level2");
		arboles = GameObject.Find ("arboles");
		arboles2 = GameObject.Find ("arboles2");
		bt = GameObject.Find ("BigTree");
		bt2 = GameObject.Find ("BigTree2");
		// Night falls after timeGame/2 + timeGame/4 seconds, e.g. 90 + 45 = 135 for a timeGame of
		// 180.
		StartCoroutine (DayNight (timeGame/2 + timeGame/4));
		Ans1 = GameObject.Find ("1Ans");
		Ans2 = GameObject.Find ("2Ans");
		Marcador = GameObject.Find ("Marcador");
		Aciertos = GameObject.Find("Aciertos");
		Total = GameObject.Find("Total");

		levelpos = background.transform.position - Camera.main.transform.position;

		// Sounds are registered under the names that PlayFX and SetToggle use later, so the names
		// must match exactly.
		this.AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
		AudioManager.AddFX("Fail",failSound,1f);
		AudioManager.AddFX("Hit",hitSound,1f);
		AudioManager.AddToggle("FondoSound",ambienteSound,1f);
		AudioManager.AddFX("ArbolSacudeError",arbolSacudeSound,1f);
		AudioManager.AddToggle("SoltarAgua",chorroAguaSound,1f);
		AudioManager.AddFX("AbreOjosAcierto",abreOjosSound,1f);
		AudioManager.AddFX("SaleRespuesta", saleRespuestaSound, 1f);
		AudioManager.AddFX("HuyeRespuesta", huyeRespuestaSound, 1f);
		AudioManager.AddMusica(gameMusic);
		AudioManager.PlayMusica();
		AudioManager.SetToggle("FondoSound",true);

		// Scenario sets labels and counters for the current mode; Marcador is then hidden and
		// shown again below only for word rounds, placed just above the top edge at viewport y
		// 1.01.
		Scenario ();
		Marcador.SetActive (false);

		GameObject gameAnchor = GameObject.Find("Base");
		// Base is pinned near the bottom centre of the screen whatever the resolution.
		gameAnchor.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.55f, 0.05f, levelpos.z));
		if (level == 2 || level == 3 || level == 4 || level == 5 && val != 1) {
			Marcador.SetActive (true);
			Marcador.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.55f, 1.01f, levelpos.z));
			GameObject.Find ("Zzz").GetComponent<AnimacionZzzController> ().Reset (false);
		}

		// The splash object is looked up by name, replacing whatever the public field held; Update
		// moves it to the pointer every frame.
		EfectoSalpicadura = GameObject.Find ("Salpicadura");

		// Starts the first round while firsttime is still true.
		LevelCustom(true);
	}
	
	public override void Update () {
		if (clouds == true) {
			clouds = false;
			// A new cloud is scheduled 1 to 10 s after the previous Clouds coroutine finished.
			float cloudsWaitingTime = UnityEngine.Random.Range(1f, 10f);
			StartCoroutine(Clouds(cloudsWaitingTime));
		}
		// While waitToFinish is set, no input is read and the hose is kept off every frame.
		if (!waitToFinish) {
			base.Update();
			if (finishedEnd) {
				// At the end of the game both answer creatures shrink away in 0.1 s.
				LeanTween.scale(Ans1, new Vector3(0f, 0f, 0f), 0.1f).setEase(LeanTweenType.easeOutExpo);
				LeanTween.scale(Ans2, new Vector3(0f, 0f, 0f), 0.1f).setEase(LeanTweenType.easeOutExpo);
			}

			if(Input.GetMouseButtonDown(0))
				Fire();

			if(Input.GetMouseButtonUp(0))
				StopFire();
			
			
			// The pointer is projected at the background's depth so it lands on the playfield
			// plane.
			Vector3 touchPos2 = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, levelpos.z));
			touchPos = new Vector2(touchPos2.x, touchPos2.y);
			
			
			GameObject pitcher = GameObject.Find ("Manguera");
			// Atan2 gets x first, so the angle is measured from straight up and grows clockwise;
			// negating it for the z rotation turns the hose toward the pointer. Example: a pointer
			// straight to the right gives atan2(dx, 0) = 90 degrees and a z of -90.
			float AngleRad = Mathf.Atan2 (touchPos.x - pitcher.transform.position.x , touchPos.y - pitcher.transform.position.y);
			float AngleDeg = (180 / Mathf.PI) * AngleRad;
			pitcher.transform.eulerAngles = new Vector3 (0, 0, -AngleDeg);
			
			float rotY = (180 / Mathf.PI) * AngleRad;
			Vector3 final = new Vector3(touchPos.x,touchPos.y,0);
			// Each live particle's lifetime is set to distance over speed so the stream ends at
			// the pointer: 6 units at a startSpeed of 12 gives 0.5 s. Only the num particles
			// GetParticles filled are changed and written back.
			float length = Vector3.Distance (final, liquid.transform.position);
			ParticleSystem.Particle[] particles = new ParticleSystem.Particle[lps.particleCount+1];
			int num = lps.GetParticles ( particles );
			for (int i = 0; i < num; i ++)
			{
				particles[i].startLifetime = length/lps.startSpeed;
			}
			lps.SetParticles (particles, num);

			EfectoSalpicadura.transform.position = touchPos2;

			// The particle emitter turns with the same angle, set as x = angle - 90 with y fixed
			// at 90.
			liquid.transform.eulerAngles = new Vector3 (rotY - 90, 90, 0 );
		} else {
			StopFire();
		}
	}

	/// <summary>
	/// Turns off the stream, its looping sound and the splash together; runs on mouse release,
	/// every frame while waitToFinish is set, and from ExitGame.
	/// </summary>
	void StopFire() {
		lps.Stop ();
		AudioManager.SetToggle ("SoltarAgua", false);
		Pressed = false;
		EfectoSalpicadura.GetComponent<ParticleEmitter> ().emit = false;
	}
	void Fire(){
		// In word rounds the water is tinted to the current rule's category before it starts;
		// question rounds keep the green set by LevelCustom.
		if (level == 2 || level == 3 || level == 4) {
			Painting (actualJugadaRespuestas2);
		} else if (level == 5) {
			if (val == 2) {
				Painting (actualJugadaRespuestas2);
			} else if (val == 3) {
				Painting (actualJugadaRespuestas3);
			} else if (val == 4) {
				Painting (actualJugadaRespuestas4);
			}
		}
		AudioManager.SetToggle("SoltarAgua",true);
		lps.Play (true);
		Pressed = true;
		EfectoSalpicadura.GetComponent<ParticleEmitter> ().emit = true;
	}

	/// <summary>
	/// Maps tipopalabra 2 to 7 to the same colours writingWord uses for the category label, so the
	/// stream matches the label; any other value keeps the previous colour. Alpha is then forced to
	/// 1 and the splash material's _TintColor follows.
	/// </summary>
	void Painting(List<JugadaTexto2Lengua4> jugada) {
		if(jugada[idx].milistadorespuestas[idx2].tipopalabra == 2) {
			lps.startColor = Color.blue;
		}else if(jugada[idx].milistadorespuestas[idx2].tipopalabra == 3) {
			lps.startColor = Color.red;
		}else if(jugada[idx].milistadorespuestas[idx2].tipopalabra == 4) {
			lps.startColor = Color.green;
		}else if(jugada[idx].milistadorespuestas[idx2].tipopalabra == 5) {
			lps.startColor = Color.magenta;
		}else if(jugada[idx].milistadorespuestas[idx2].tipopalabra == 6) {
			lps.startColor = Color.grey;
		}else if(jugada[idx].milistadorespuestas[idx2].tipopalabra == 7) {
			lps.startColor = Color.cyan;
		}
		//(Color values(red, green, blue, alpha))
		Color thisColor = new Color(lps.startColor.r,lps.startColor.g,lps.startColor.b, 1f);
		lps.startColor = thisColor;

		EfectoSalpicadura.GetComponent<ParticleRenderer>().material.SetColor("_TintColor", lps.startColor);
	}

	void LevelCustom(bool nextword) {
		// Sets up the next round, only while exercise differs from exerciseNow. In question mode a
		// new entry is taken on the first round or once Good has removed all of the entry's
		// questions; changeval may then move level 5 to another mode, which is why val is tested
		// again below.
		if (exercise != exerciseNow) {
			if (nextword == true) {
				nextword = false;
				if (level == 1 || (level == 5 && val == 1)) {
					if (actualJugadaRespuestas [idx].milistadorespuestas.Count == 0 || firsttime == true) {
						changeval ();
						FirstReset ();
						firsttime = false;
						normal = true;
					} else {
						normal = false;
					}

					if (level == 1 || (level == 5 && val == 1)) {
						// A random question from the entry; Good removes it from the list after a
						// right answer.
						idx2 = UnityEngine.Random.Range (0, actualJugadaRespuestas [idx].milistadorespuestas.Count);
						GameObject question = GameObject.Find ("Questions");
						question.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.53f, 1f, levelpos.z));
						GameObject palabra = GameObject.Find ("MarkerPalabra");
						GameObject sombra = GameObject.Find ("MarkerPalabraSombra");
						sombra.GetComponent<TextMesh> ().text = "¡RESPONDE!";
						palabra.GetComponent<TextMesh> ().text = "¡RESPONDE!";
						palabra.GetComponent<TextMesh> ().color = Color.green;

						//Colorear agua
						lps.startColor = Color.green;
						EfectoSalpicadura.GetComponent<ParticleRenderer>().material.SetColor("_TintColor", lps.startColor);

						// A fresh entry waits 1 s before the question shows, a continued entry 0.5
						// s.
						if (normal == true) {
							StartCoroutine (WaitforQuestions (1f));
						} else {
							StartCoroutine (WaitforQuestions (0.5f));
						}
					}

					// Reached when changeval has just moved level 5 out of question mode inside
					// this call, so the word round for the new val starts instead.
					if (level == 5 && val != 1) {
						if (val == 2) {
							WordsInBase (actualJugadaRespuestas2);
						} else if (val == 3) {
							WordsInBase (actualJugadaRespuestas3);
						} else if (val == 4) {
							WordsInBase (actualJugadaRespuestas4);
						}
					}
				}else if (level == 2 || level == 3 || level == 4 || (level == 5 && val == 2)) {
					WordsInBase (actualJugadaRespuestas2);
				} else if (level == 5 && val == 3) {
					WordsInBase (actualJugadaRespuestas3);
				} else if (level == 5 && val == 4) {
					WordsInBase (actualJugadaRespuestas4);
				}
			}
		}
	}

	void changeval(){
		// Level 5 only, after the first round: redraws val until it differs from the previous
		// value, so two rounds in a row never share a mode, then updates the scene through
		// Scenario. The loop ends because three other values remain possible.
		if (level == 5 && firsttime == false) {
			prevVal = val;
			randval = UnityEngine.Random.Range (1f, 4f);
			val = Convert.ToInt32 (randval);
			if (prevVal == val) {
				while (val == prevVal) {
					randval = UnityEngine.Random.Range (1f, 4f);
					val = Convert.ToInt32 (randval);
				}
			}
			Scenario ();
		}
	}

	void FirstReset() {
		// First call: picks a starting entry for the current mode and builds its text. Later calls
		// handle the switch between rounds: they adjust the scorer for the mode left and entered,
		// shrink the text's children over 1 s, and 0.5 s later DestroyingT replaces the text with
		// the next entry's.
		if (firsttime == false) {
			// On level 5, leaving question mode for a word mode brings the scorer back and shows
			// the new category; on level 1 this block changes nothing.
			if (level == 1 || (level == 5 && prevVal == 1 && val != 1)) {
				if (level != 1) {
					Marcador.SetActive (true);
					GameObject.Find ("Zzz").GetComponent<AnimacionZzzController> ().Reset (false);
					LeanTween.scale (Aciertos.gameObject, new Vector3 (1.0f, 1.0f, 1.0f), 0.5f).setDelay (0.5f).setEase (ScaleLeanTweenType);
					LeanTween.scale (Total.gameObject, new Vector3 (1.0f, 1.0f, 1.0f), 0.5f).setDelay (0.5f).setEase (ScaleLeanTweenType);
					if (val == 2) {
						writingWord (actualJugadaRespuestas2);
					}
					if (val == 3) {
						writingWord (actualJugadaRespuestas3);
					}
					if (val == 4) {
						writingWord (actualJugadaRespuestas4);
					}
				}
			}
			// Entering question mode from a word mode: the scorer and text shrink away and a
			// question is shown after 1 s.
			if (level == 5 && prevVal != 1 && val == 1) {
				Marcador.SetActive (false);
				LeanTween.scale (Aciertos.gameObject, new Vector3 (0.0f, 0.0f, 0.0f), 0.5f);
				LeanTween.scale (Total.gameObject, new Vector3 (0.0f, 0.0f, 0.0f), 0.5f);
				LeanTween.scale (t.gameObject, new Vector3 (0f, 0f, 0f), 0.5f);
				GameObject question = GameObject.Find ("Questions");
				question.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.53f, 1f, levelpos.z));
				StartCoroutine (WaitforQuestions (1f));
			}
			if (t.gameObject.transform.childCount > 0) {
				foreach (Transform child in t.transform) {
					LeanTween.scale (child.gameObject, new Vector3 (0f, 0f, 0f), 1).setEase (ScaleLeanTweenType);

				}
			}
			// The scorer is hidden when a word round ends; waitScore shows it again for the next
			// word round.
			if (level == 2 || level == 3 || level == 4 || (level == 5 && (prevVal == 2 || prevVal == 3 || prevVal == 4))) {
				Marcador.SetActive (false);
				LeanTween.scale (Aciertos.gameObject, new Vector3 (0.0f, 0.0f, 0.0f), 0.5f).setEase (ScaleLeanTweenType);
				LeanTween.scale (Total.gameObject, new Vector3 (0.0f, 0.0f, 0.0f), 0.5f).setEase (ScaleLeanTweenType);
			}
			StartCoroutine (DestroyingT (0.5f));
		}else{
			if (level == 1 || (level == 5 && val == 1)) {
				// Redraws until an unused entry comes up, so at least one entry must still be
				// unused or the loop does not end.
				idx = UnityEngine.Random.Range (0, actualJugadaRespuestas.Count);
				if(actualJugadaRespuestas[idx].usado == true){
					while(actualJugadaRespuestas[idx].usado == true){
						idx = UnityEngine.Random.Range (0, actualJugadaRespuestas.Count);;
					}
				}
			}else if (level == 2 || level == 3 || level == 4 || (level == 5 && val == 2)) {
				NewIdx(actualJugadaRespuestas2);
			}else if (level == 5 && val == 3) {
				NewIdx(actualJugadaRespuestas3);
			}else if (level == 5 && val == 4) {
				NewIdx(actualJugadaRespuestas4);
			}
			NewText();
		}
	}

	void NewText() {
		// Only idx 0 to 10 has a prefab, t1 to t11, so word and question lists are matched to
		// these by position.
		switch(idx){
		case 0:
			t = (GameObject)Instantiate(t1);
			break;
		case 1:
			t = (GameObject)Instantiate(t2);
			break;
		case 2:
			t = (GameObject)Instantiate(t3);
			break;
		case 3:
			t = (GameObject)Instantiate(t4);
			break;
		case 4:
			t = (GameObject)Instantiate(t5);
			break;
		case 5:
			t = (GameObject)Instantiate(t6);
			break;
		case 6:
			t = (GameObject)Instantiate(t7);
			break;
		case 7:
			t = (GameObject)Instantiate(t8);
			break;
		case 8:
			t = (GameObject)Instantiate(t9);
			break;
		case 9:
			t = (GameObject)Instantiate(t10);
			break;
		case 10:
			t = (GameObject)Instantiate(t11);
			break;
		}

		// On level 4 and with val 4 the words are respelled from the rule's answers before they
		// appear.
		if (level == 4) {
			RewrittingTexts(t, actualJugadaRespuestas2[idx]);
		} else if (level == 5 && val == 4) {
			RewrittingTexts(t, actualJugadaRespuestas4[idx]);
		}

		if (t.gameObject.transform.childCount > 0) {
			foreach (Transform child in t.transform) {
				// Each child grows in over 1 s after a 0.5 s delay.
				LeanTween.scale(child.gameObject, new Vector3(1f, 1f, 1f), 1).setDelay(0.5f).setEase(ScaleLeanTweenType);
			}
		}

		if (t.gameObject.transform.childCount > 0) {
			foreach (Transform child in t.transform) {
				if (child.transform.childCount > 0) {
					foreach (Transform child2 in child.transform) {
						// Every word's TextMesh gets the same character size and font size.
						child2.GetComponent<TextMesh>().characterSize = 0.05f;
						child2.GetComponent<TextMesh>().fontSize = 190;
					}
				}
			}
		}

		// Question rounds get no colliders; their answers come from the two creatures instead.
		if (level != 1) {
			if (level == 5) {
				if (val != 1) {
					StartCoroutine (AddingBoxColl (1f));
				}
			} else {
				StartCoroutine (AddingBoxColl (1f));
			}
		}
				
	}

	IEnumerator AddingBoxColl(float sec) {
		// After the delay every word (a grandchild of t) becomes hittable: a BoxCollider2D, a
		// kinematic Rigidbody2D so physics leaves it in place, and a WordLengua4 given the current
		// rule, this controller and the six category objects. The rule is read when the delay
		// ends, so idx and idx2 must not change in between. Reubicador pins its sorting order at
		// -4.
		yield return new WaitForSeconds(sec);
		if (t.gameObject.transform.childCount > 0) {
			foreach (Transform child in t.transform) {
				if (child.transform.childCount > 0) {
					foreach (Transform child2 in child.transform) {
						child2.gameObject.AddComponent<BoxCollider2D> ();
						Rigidbody2D c2r = child2.gameObject.AddComponent<Rigidbody2D> ();
						c2r.isKinematic = true;
						child2.gameObject.AddComponent ("WordLengua4");
						if (level == 2 || level == 3 || level == 4 || (level == 5 && val == 2)) {
							child2.GetComponent<WordLengua4> ().jugada = actualJugadaRespuestas2 [idx].milistadorespuestas [idx2];
						} else if (level == 5 && val == 3) {
							child2.GetComponent<WordLengua4> ().jugada = actualJugadaRespuestas3 [idx].milistadorespuestas [idx2];
						} else if (level == 5 && val == 4) {
							child2.GetComponent<WordLengua4> ()	.jugada = actualJugadaRespuestas4 [idx].milistadorespuestas [idx2];
						}
						child2.GetComponent<WordLengua4> ().lvl1 = this;
						child2.GetComponent<WordLengua4> ().Adj = Adj;
						child2.GetComponent<WordLengua4> ().Sust = Sust;
						child2.GetComponent<WordLengua4> ().Agudas = Agudas;
						child2.GetComponent<WordLengua4> ().Llanas = Llanas;
						child2.GetComponent<WordLengua4> ().Esdr = Esdr;
						child2.GetComponent<WordLengua4> ().Acent = Acent;

						Reubicador Reub = child2.gameObject.AddComponent<Reubicador> ();
						Reub.ForceThisSortingOrder = true;
						Reub.SortingOrder = -4;
					}
				}
			}
		}
	}

	IEnumerator DestroyingT(float sec) {
		// After the delay the old text is destroyed, the next entry is chosen and NewText builds
		// it. In question mode level 1 marks the finished entry used here, while level 5 marks it
		// in WaitforCorrect.
		yield return new WaitForSeconds(sec);
		Destroy(t);
		if (level == 1 || (level == 5 && val == 1)) {
			if (level != 5) {
				actualJugadaRespuestas[idx].usado = true;
			}
			idx = UnityEngine.Random.Range (0, actualJugadaRespuestas.Count);
			if(actualJugadaRespuestas[idx].usado == true){
				while(actualJugadaRespuestas[idx].usado == true){
					idx = UnityEngine.Random.Range (0, actualJugadaRespuestas.Count);;
				}
			}
		}else if (level == 2 || level == 3 || level == 4 || (level == 5 && val == 2)) {
			NewIdx(actualJugadaRespuestas2);
		}else if (level == 5 && val == 3) {
			NewIdx(actualJugadaRespuestas3);
		}else if (level == 5 && val == 4) {
			NewIdx(actualJugadaRespuestas4);
		}
		NewText();
	}

	/// <summary>
	/// Picks an unused entry different from the current one, and in noun and adjective modes a rule
	/// of it not yet done. On normal levels an entry with no rule left is marked used first. Needs
	/// at least one unused entry apart from the current one or the loop never ends.
	/// </summary>
	void NewIdx(List<JugadaTexto2Lengua4> jugada) {
		if (level != 5) {
			if (jugada [idx].milistadorespuestas.TrueForAll (r => r.usado)) {
				jugada [idx].usado = true;
			}
		}
		int oldIdx = idx;
		idx = UnityEngine.Random.Range (0, jugada.Count);
		if (jugada [idx].usado == true || oldIdx == idx) {
			while (jugada [idx].usado == true || oldIdx == idx) {
				idx = UnityEngine.Random.Range (0, jugada.Count);;
			}
		}
		// Level 4 and val 4 skip this step and keep idx2 as it was.
		if (level == 2 || level == 3 || (level == 5 && val == 2) || (level == 5 && val == 3)) {
			idx2 = UnityEngine.Random.Range (0, jugada [idx].milistadorespuestas.Count);
			if (jugada [idx].milistadorespuestas [idx2].usado == true) {
				while (jugada [idx].milistadorespuestas [idx2].usado == true) {
					idx2 = UnityEngine.Random.Range (0, jugada [idx].milistadorespuestas.Count);
				}
			}
		}
	}

	void WordsInBase(List<JugadaTexto2Lengua4> jugada) {
		// Starts a word round for list jugada. A new entry is set up through changeval and
		// FirstReset on the first round, when the entry has no rules, or when the current rule is
		// done; the label is then written at once and the scorer filled 0.5 s later. If changeval
		// moved level 5 into question mode, neither branch below runs and FirstReset's question
		// flow takes over.
		if (jugada [idx].milistadorespuestas.Count == 0 || firsttime == true || jugada [idx].milistadorespuestas [idx2].usado == true) {
			changeval ();
			FirstReset ();
			// changeval may have changed val, so the list is chosen again for the new mode.
			if (level == 5) {
				if (val == 2) {
					jugada = actualJugadaRespuestas2;
				} else if (val == 3) {
					jugada = actualJugadaRespuestas3;
				} else if (val == 4) {
					jugada = actualJugadaRespuestas4;
				}
			}
			firsttime = false;
			normal = true;
		} else {
			normal = false;
		}
		// The rule was drawn with the entry, in NewIdx.
		if (level == 2 || level == 3 || (level == 5 && val == 2) || (level == 5 && val == 3)) {
			writingWord (jugada);
			StartCoroutine (waitScore (0.5f, jugada));
		}else if (level == 4 || (level == 5 && val == 4)) {
			writingWord (jugada);
			StartCoroutine (waitScore (0.5f, jugada));
		}
	}

	void writingWord(List<JugadaTexto2Lengua4> jugada) {
		// Writes the current rule's category on the label: tipopalabra 2 SUSTANTIVOS, 3 ADJETIVOS,
		// 4 AGUDAS, 5 LLANAS, 6 ESDRÚJULAS, 7 ACENTOS, each in the colour Painting uses; other
		// values leave the label as it was. The shadow copies the text and the hit counter copies
		// the colour.
		GameObject Textual = GameObject.Find ("MarkerPalabra");
		if(jugada[idx].milistadorespuestas[idx2].tipopalabra == 2) {
			Textual.GetComponent<TextMesh>().text = "SUSTANTIVOS";
			Textual.GetComponent<TextMesh>().color = Color.blue;
		}else if(jugada[idx].milistadorespuestas[idx2].tipopalabra == 3) {
			Textual.GetComponent<TextMesh>().text = "ADJETIVOS";
			Textual.GetComponent<TextMesh>().color = Color.red;
		}else if(jugada[idx].milistadorespuestas[idx2].tipopalabra == 4) {
			Textual.GetComponent<TextMesh>().text = "AGUDAS";
			Textual.GetComponent<TextMesh>().color = Color.green;
		}else if(jugada[idx].milistadorespuestas[idx2].tipopalabra == 5) {
			Textual.GetComponent<TextMesh>().text = "LLANAS";
			Textual.GetComponent<TextMesh>().color = Color.magenta;
		}else if(jugada[idx].milistadorespuestas[idx2].tipopalabra == 6) {
			Textual.GetComponent<TextMesh>().text = "ESDRÚJULAS";
			Textual.GetComponent<TextMesh>().color = Color.grey;
		}else if(jugada[idx].milistadorespuestas[idx2].tipopalabra == 7) {
			Textual.GetComponent<TextMesh>().text = "ACENTOS";
			Textual.GetComponent<TextMesh>().color = Color.cyan;
		}
		
		GameObject sombraTextual = GameObject.Find ("MarkerPalabraSombra");
		sombraTextual.GetComponent<TextMesh>().text = Textual.GetComponent<TextMesh>().text;
		Aciertos.GetComponent<TextMesh>().color = Textual.GetComponent<TextMesh>().color;
	}

	IEnumerator waitScore(float sec, List<JugadaTexto2Lengua4> jugada) {
		// After the delay shows both tree sprites and the scorer, set to 0 hits out of the rule's
		// answer count, e.g. 0 and 5 for a rule with five answers, and writes the label from the
		// list of the current val.
		yield return new WaitForSeconds(sec);
		Text2 = GameObject.Find ("BigTree");
		Text2.GetComponent<SpriteRenderer>().enabled = true;
		bt2.GetComponent<SpriteRenderer>().enabled = true;
		Marcador.SetActive (true);
		GameObject.Find ("Zzz").GetComponent<AnimacionZzzController> ().Reset (false);
		LeanTween.scale (Aciertos.gameObject, new Vector3 (1.0f, 1.0f, 1.0f), 0.5f).setDelay (0.5f).setEase (ScaleLeanTweenType);
		LeanTween.scale (Total.gameObject, new Vector3 (1.0f, 1.0f, 1.0f), 0.5f).setDelay (0.5f).setEase (ScaleLeanTweenType);
		if (level == 2 || level == 3 || level == 4 || (level == 5 && val == 2)) {
			Aciertos.GetComponent<TextMesh> ().text = "0";
			Total.GetComponent<TextMesh> ().text = Convert.ToString (actualJugadaRespuestas2 [idx].milistadorespuestas [idx2].respuestas.Count);
			writingWord (actualJugadaRespuestas2);
		} else if (level == 5 && val == 3) {
			Aciertos.GetComponent<TextMesh> ().text = "0";
			Total.GetComponent<TextMesh> ().text = Convert.ToString (actualJugadaRespuestas3 [idx].milistadorespuestas [idx2].respuestas.Count);
			writingWord (actualJugadaRespuestas3);
		} else if (level == 5 && val == 4) {
			Aciertos.GetComponent<TextMesh> ().text = "0";
			Total.GetComponent<TextMesh> ().text = Convert.ToString (actualJugadaRespuestas4 [idx].milistadorespuestas [idx2].respuestas.Count);
			writingWord (actualJugadaRespuestas4);
		}
	}

	IEnumerator WaitforQuestions(float sec) {
		// Shows the current question and places both creatures: Ans1 at a random viewport point (x
		// 0.1 to 0.9, y 0.25 to 0.65), Ans2 redrawn until far enough away. Each gets a random
		// mouth, a tilt of -10 to 9 degrees and a new eyes object with its abrir trigger set,
		// replacing its old one, then grows in after its own random 1 to 2.5 s delay.
		yield return new WaitForSeconds(sec);
		GameObject questiontext = GameObject.Find ("questiontext");
		questiontext.GetComponent<TextMesh>().text = actualJugadaRespuestas [idx].milistadorespuestas [idx2].pregunta;
		float rx = UnityEngine.Random.Range (0.1f, 0.9f);
		float ry = UnityEngine.Random.Range (0.25f, 0.65f);
		Ans1.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(rx, ry, levelpos.z));
		Ans1.GetComponent<TrueFalseControllerLengua4>().BocaSprite.sprite = Bocas[UnityEngine.Random.Range(0,Bocas.Count)];

		GameObject Ojos=(GameObject)Instantiate(OjosRespuestas);
		Ojos.transform.parent = Ans1.transform;
		Ojos.transform.localPosition=new Vector3(0,1.2f,0);
		Ojos.transform.localScale=new Vector3(0.5f,0.5f,0.5f);
		Ojos.GetComponent<Animator>().SetTrigger("abrir");

		Ans1.transform.localEulerAngles = new Vector3(0, 0, UnityEngine.Random.Range(-10, 10));
		if (Ans1.GetComponent<MovingBoxesLengua4>().Ojos != null) {
			Destroy(Ans1.GetComponent<MovingBoxesLengua4>().Ojos);
		}
		Ans1.GetComponent<MovingBoxesLengua4>().Ojos = Ojos;

		float rx2 = UnityEngine.Random.Range (0.1f, 0.9f);
		float ry2;
		if(rx2 < 0.4f){
			ry2 = UnityEngine.Random.Range (0.25f, 0.65f);
		}else{
			ry2 = UnityEngine.Random.Range (0.25f, 0.65f);
		}
		// Example with the default 0.4: Ans1 at (0.2, 0.3) and a draw of (0.5, 0.5) are about 0.36
		// apart, so Ans2 is drawn again.
		if(Vector2.Distance(new Vector2(rx, ry), new Vector2(rx2, ry2)) < DistanciaSeguridadRespuestas){
			while(Vector2.Distance(new Vector2(rx, ry), new Vector2(rx2, ry2)) < DistanciaSeguridadRespuestas){
				rx2 = UnityEngine.Random.Range (0.1f, 0.9f);
				ry2 = UnityEngine.Random.Range (0.25f, 0.65f);
			}
		}
		Ans2.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (rx2, ry2, levelpos.z));
		Ans2.GetComponent<TrueFalseControllerLengua4>().BocaSprite.sprite = Bocas[UnityEngine.Random.Range(0,Bocas.Count)];

		Ojos=(GameObject)Instantiate(OjosRespuestas);
		Ojos.transform.parent = Ans2.transform;
		Ojos.transform.localPosition=new Vector3(0,1.2f,0);
		Ojos.transform.localScale=new Vector3(0.5f,0.5f,0.5f);
		Ojos.GetComponent<Animator>().SetTrigger("abrir");

		Ans2.transform.localEulerAngles = new Vector3 (0, 0, UnityEngine.Random.Range (-10, 10));
		if (Ans2.GetComponent<MovingBoxesLengua4>().Ojos != null) {
			Destroy(Ans2.GetComponent<MovingBoxesLengua4>().Ojos);
		}
		Ans2.GetComponent<MovingBoxesLengua4>().Ojos = Ojos;



		float time = UnityEngine.Random.Range (1f, 2.5f);
	
		StartCoroutine (moveBox (time, Ans1.gameObject));
		time = UnityEngine.Random.Range (1f, 2.5f);
		StartCoroutine (moveBox (time, Ans2.gameObject));

		// Both creatures get the same correct index, while Ans1 shows respuestas[0] and Ans2
		// respuestas[1], so each question needs at least two answers.
		Ans1.GetComponent<TrueFalseControllerLengua4> ().jugada = actualJugadaRespuestas [idx].milistadorespuestas [idx2].indicerespuestacorrecta;
		Ans1.GetComponent<TrueFalseControllerLengua4> ().lvl1 = this;
		Ans2.GetComponent<TrueFalseControllerLengua4> ().jugada = actualJugadaRespuestas [idx].milistadorespuestas [idx2].indicerespuestacorrecta;
		Ans2.GetComponent<TrueFalseControllerLengua4> ().lvl1 = this;
	

		if (Ans1.transform.childCount > 0) {
			foreach (Transform child in Ans1.transform) {
				// Only the child named Text receives the answer.
				if (child.gameObject.name.Equals("Text")) {
					child.GetComponent<TextMesh> ().text = actualJugadaRespuestas [idx].milistadorespuestas [idx2].respuestas [0];
				}
			}
		}
		if (Ans2.transform.childCount > 0) {
			foreach (Transform child in Ans2.transform) {
				if (child.gameObject.name.Equals("Text")) {
					child.GetComponent<TextMesh> ().text = actualJugadaRespuestas [idx].milistadorespuestas [idx2].respuestas [1];
				}
			}
		}
	}

	IEnumerator moveBox(float sec, GameObject go) {
		// After the delay the creature grows to its shown size with the elastic ease and its
		// MovingBoxesLengua4 is started with the playfield depth and this controller.
		yield return new WaitForSeconds(sec);
		AudioManager.PlayFX("SaleRespuesta");
		LeanTween.scale(go.gameObject, new Vector3(0.284625f, 0.28f, 1), 1f).setEase(ScaleLeanTweenType);
		go.GetComponent<MovingBoxesLengua4> ().levelpos = levelpos;
		go.GetComponent<MovingBoxesLengua4> ().movingBox = true;
		go.GetComponent<MovingBoxesLengua4> ().stopping = false;
		go.GetComponent<MovingBoxesLengua4> ().lvl1 = this;
	}

	void RewrittingTexts(GameObject t, JugadaTexto2Lengua4 jugada) {
		// Gives the text's words the spelling of the rule's answers. Each answertext under an Item
		// child is compared with every answer after ConvertWord on both, and on a match the
		// answer's own spelling replaces the text. Example: a text of arbol and an answer árbol
		// both become arbol, so the text becomes árbol. added lets each answer replace only the
		// first word that matches it.
		print ("armada");
		List<string> added = new List<string>();
		if (t.transform.childCount > 0) {
			foreach (Transform child in t.transform) {
				if (child.transform.name.StartsWith ("Item")) {
					if (child.transform.childCount > 0) {
						foreach (Transform child2 in child.transform) {
							if (StringCompare.IsEqual (child2.transform.name, "answertext")) {
								string txt1 = child2.GetComponent<TextMesh> ().text;
								txt1 = ConvertWord (txt1);
								for (int x = 0; x < jugada.milistadorespuestas [idx2].respuestas.Count; x++) {
									string txt2 = ConvertWord (jugada.milistadorespuestas [idx2].respuestas [x]);
									if (StringCompare.IsEqual (txt1, txt2)) {
										if (!added.Contains (jugada.milistadorespuestas [idx2].respuestas [x])) {
											added.Add (jugada.milistadorespuestas [idx2].respuestas [x]);
											child2.GetComponent<TextMesh> ().text = jugada.milistadorespuestas [idx2].respuestas [x];
										}
									}
								}
							}
						}
					}
				}
			}
		}
		added.Clear ();
	}

	string ConvertWord(string txt1) {
		// Lower-cases the word and swaps á, é, í, ó and ú for plain vowels, keeping every other
		// character such as ü and ñ; Árbol becomes arbol.
		txt1 = txt1.ToLower ();
		char[] nonAccents = new char [txt1.Length];
		for (int x = 0; x < txt1.Length; x++) {
			if (txt1 [x] == 'á') {
				nonAccents [x] = 'a';
			} else if (txt1 [x] == 'é') {
				nonAccents[x] = 'e';
			} else if (txt1 [x] == 'í') {
				nonAccents[x] = 'i';
			} else if (txt1 [x] == 'ó') {
				nonAccents[x] = 'o';
			} else if (txt1 [x] == 'ú') {
				nonAccents[x] = 'u';
			} else {
				nonAccents[x] = txt1[x];
			}
		}
		string realString = new string (nonAccents);
		return realString;
	}

	public void Good(GameObject Objeto = null) {
		// Handles a right answer; Objeto places the effect and must be set. Question mode removes
		// the answered question from its entry so it is not asked again, shrinks both creatures
		// and ends the round 0.5 s later. Word mode plays a wake-up effect at the word and sends a
		// copy of Total flying to the hit counter through EfectoPuntuaciones.
		if (level == 1 || (level == 5 && val == 1)) {
			// A creature still growing in would outlast the shrink and stay out with the old answer.
			LeanTween.cancel (Ans1.gameObject);
			LeanTween.cancel (Ans2.gameObject);
			LeanTween.scale (Ans1.gameObject, new Vector3 (0, 0, 0), 0.5f);
			LeanTween.scale (Ans2.gameObject, new Vector3 (0, 0, 0), 0.5f);
			actualJugadaRespuestas [idx].milistadorespuestas.RemoveAt (idx2);
			Instantiate (ParticulasAcierto, Objeto.transform.position, Quaternion.identity);
			StartCoroutine (WaitforCorrect (0.5f));
		} else {
			Instantiate (EfectoDespertar, Objeto.transform.position, Quaternion.identity);
			StartCoroutine (EfectoPuntuaciones ((GameObject) Instantiate (Total, Total.transform.position, Total.transform.rotation), 0.5f));
		}
	}

	void JugadasForGood(List<JugadaTexto2Lengua4> jugada) {
		// Ends the word round once hits equal the rule's answer count: with 3 answers the third
		// hit resets the counter, marks the rule used so NewIdx skips it, and calls WaitforCorrect
		// after 1.5 s.
		if (totalAns == jugada [idx].milistadorespuestas [idx2].respuestas.Count) {
			totalAns = 0;
			jugada [idx].milistadorespuestas [idx2].usado = true;
			StartCoroutine (WaitforCorrect (1.5f));
		}
	}

	IEnumerator WaitforCorrect(float sec) {
		// Closes a round after the delay: clears the hit counter and label, destroys the objects
		// in eyes, resets the gloves in question mode, scores through Correct and starts the next
		// round with LevelCustom. Level 5 marks the whole entry used after one round, whereas
		// levels 2 to 4 mark it only once all its rules are done, in NewIdx.
		yield return new WaitForSeconds(sec);
		if (Marcador.gameObject.transform.childCount > 0) {
			foreach (Transform child in Marcador.transform) {
				if (child.transform.name == "Aciertos") {
					child.GetComponent<TextMesh> ().text = string.Empty;
				}
			}
		}
		GameObject pal = GameObject.Find ("MarkerPalabra");
		pal.GetComponent<TextMesh>().text = string.Empty;
		GameObject palSombra = GameObject.Find ("MarkerPalabraSombra");
		palSombra.GetComponent<TextMesh> ().text = pal.GetComponent<TextMesh> ().text;

		foreach (GameObject Ge in eyes) {
			Destroy (Ge);
		}
		eyes.Clear ();
		if (level == 1 || (level == 5 && val == 1)) {
			Reset ();
		}
		Correct ();
		if (level == 5) {
			if (val == 1) {
				actualJugadaRespuestas [idx].usado = true;
			} else if (val == 2) {
				actualJugadaRespuestas2 [idx].usado = true;
			} else if (val == 3) {
				actualJugadaRespuestas3 [idx].usado = true;
			} else if (val == 4) {
				actualJugadaRespuestas4 [idx].usado = true;
			}
		}
		LevelCustom (true);
	}

	void Reset() {
		// Shows the normal sprite and hides the good and bad ones for both answer slots, and stops
		// both creatures' pulse.
		GameObject guantescorrectos = GameObject.Find ("Good");
		guantescorrectos.gameObject.renderer.enabled = false;
		GameObject guantesincorrectos = GameObject.Find ("Bad");
		guantesincorrectos.gameObject.renderer.enabled = false;
		GameObject guantesnormales = GameObject.Find ("Normal");
		guantesnormales.gameObject.renderer.enabled = true;
		GameObject guantescorrectos2 = GameObject.Find ("2Good");
		guantescorrectos2.gameObject.renderer.enabled = false;
		GameObject guantesincorrectos2 = GameObject.Find ("2Bad");
		guantesincorrectos2.gameObject.renderer.enabled = false;
		GameObject guantesnormales2 = GameObject.Find ("2Normal");
		guantesnormales2.gameObject.renderer.enabled = true;
		Ans1.GetComponent<TrueFalseControllerLengua4> ().pulse = false;
		Ans2.GetComponent<TrueFalseControllerLengua4> ().pulse = false;
	}

	void Scenario() {
		// Question mode clears the label and hides the scorer, and on later level 5 rounds also
		// shrinks its counters; word mode shows the scorer and grows the counters back after 0.5
		// s. Both modes enable the two big tree sprites.
		if (level == 1 || (level == 5 && val == 1)) {
			Text2 = GameObject.Find ("BigTree");
			Text2.GetComponent<SpriteRenderer>().enabled = true;
			bt2.GetComponent<SpriteRenderer>().enabled = true;
			GameObject pal = GameObject.Find ("MarkerPalabra");
			pal.GetComponent<TextMesh>().text = string.Empty;
			GameObject palSombra = GameObject.Find ("MarkerPalabraSombra");
			palSombra.GetComponent<TextMesh> ().text = pal.GetComponent<TextMesh> ().text;
			Marcador.SetActive (false);
			if (level == 5 && firsttime == false) {
				LeanTween.scale (Aciertos.gameObject, new Vector3 (0.0f, 0.0f, 0.0f), 0.5f).setDelay (0.5f).setEase (ScaleLeanTweenType);
				LeanTween.scale (Total.gameObject, new Vector3 (0.0f, 0.0f, 0.0f), 0.5f).setDelay (0.5f).setEase (ScaleLeanTweenType);
			}
		} else {
			Text2 = GameObject.Find ("BigTree");
			Text2.GetComponent<SpriteRenderer>().enabled = true;
			bt2.GetComponent<SpriteRenderer>().enabled = true;
			Marcador.SetActive (true);
			GameObject.Find ("Zzz").GetComponent<AnimacionZzzController> ().Reset (false);
			LeanTween.scale (Aciertos.gameObject, new Vector3 (1.0f, 1.0f, 1.0f), 0.5f).setDelay (0.5f).setEase (ScaleLeanTweenType);
			LeanTween.scale (Total.gameObject, new Vector3 (1.0f, 1.0f, 1.0f), 0.5f).setDelay (0.5f).setEase (ScaleLeanTweenType);
		}
	}

	IEnumerator DayNight(float sec) {
		// Cross-fades day objects out and night objects in over 1 s, with the second big tree
		// appearing in 0.1 s; ExitGame runs the reverse fade.
		yield return new WaitForSeconds(sec);
		LeanTween.alpha(background, 0, 1f);
		LeanTween.alpha(background2, 1, 1f);
		LeanTween.alpha(arboles, 0, 1f);
		LeanTween.alpha(arboles2, 1, 1f);
		LeanTween.alpha (bt, 0, 1f);
		LeanTween.alpha(bt2, 1, 0.1f);
	}

	IEnumerator Clouds(float sec) {
		yield return new WaitForSeconds(sec);
		// Random.Range with int bounds excludes the upper one, so which is always 0 and only
		// cloud1 or cloud3 is used.
		int which = UnityEngine.Random.Range(0,1);
		GameObject bluecloud = null;
		if (which == 0) {
			// With timeGame 120, timeGame/2 - timeGame/4 is 30: a day cloud spawns while timeLeft
			// is above 60, a night cloud at 40 or less, and none in between.
			if (timeLeft > timeGame / 2 - timeGame / 4 + 30f) {
				bluecloud = (GameObject)Instantiate(cloud1);
			} else if (timeLeft <= timeGame / 2 - timeGame / 4 + 10f) {
				bluecloud = (GameObject)Instantiate(cloud3);
			}
		} else {
			if (timeLeft > timeGame / 2 - timeGame / 4 + 30f) {
				bluecloud = (GameObject)Instantiate(cloud2);
			} else if (timeLeft <= timeGame / 2 - timeGame / 4 + 10f) {
				bluecloud = (GameObject)Instantiate(cloud4);
			}
		}
		if ((timeLeft > timeGame / 2 - timeGame / 4 + 30f) || (timeLeft <= timeGame / 2 - timeGame / 4 + 10f)) {
			float randy;
			randy = UnityEngine.Random.Range(0.6f, 1f);
			// A cloud is set to cross from viewport x 1.55 to -1.5 over 35 to 40 s and is
			// destroyed after 25 s.
			bluecloud.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1.55f, randy, levelpos.z));
			Vector3 finalpos = Camera.main.ViewportToWorldPoint(new Vector3(-1.5f, randy, levelpos.z));
			float randt = UnityEngine.Random.Range(35f, 40f);
			LeanTween.move(bluecloud, finalpos, randt);
			Destroy(bluecloud, 25);
		}
		clouds = true;
	}

	public void Correct(){
		// Runs when a round is won: RightPosition(null), the hit sound on levels 2 and 3 and on
		// level 5 with val 2 or 3, then NextExercise(true).
		RightPosition (null);
		if (level == 2 || level == 3 || level == 4 || (level == 5 && val == 2) || (level == 5 && val == 3)) {
			AudioManager.PlayFX ("Hit");
		}
		NextExercise(true);
	}

	IEnumerator EfectoPuntuaciones(GameObject Objeto, float Tiempo) {
		// Counts a word hit and animates it; the counter is raised and the completion check made
		// before any animation starts.
		totalAns++;
		if (Marcador.gameObject.transform.childCount > 0) {
			foreach (Transform child in Marcador.transform) {
				if (child.transform.name == "Aciertos") {
					child.GetComponent<TextMesh> ().text = Convert.ToString (totalAns);
				}
			}
		}
		if (level == 2 || level == 3 || level == 4 || (level == 5 && val == 2)) {
			JugadasForGood (actualJugadaRespuestas2);
		} else if (level == 5 && val == 3) {
			JugadasForGood (actualJugadaRespuestas3);
		} else if (level == 5 && val == 4) {
			JugadasForGood (actualJugadaRespuestas4);
		}
		// The Total copy moves, spins and fades toward the hit counter over Tiempo while Total
		// pops back in over twice Tiempo.
		LeanTween.move(Objeto, Aciertos.transform.position, Tiempo);
		LeanTween.rotate(Objeto, new Vector3(0,0,-180), Tiempo);
		LeanTween.alpha(Objeto, 0, Tiempo);
		Total.transform.localScale = new Vector3 (0, 0, 0);
		LeanTween.scale(Total, new Vector3(1,1,1),Tiempo*2);
		// Total's text must hold a whole number, as set by waitScore; 5 becomes 4.
		int NuevoValor = (int.Parse(Total.GetComponent<TextMesh>().text) - 1);
		Total.GetComponent<TextMesh>().text = NuevoValor.ToString();

		print("Iniciando Efecto acierto");
		yield return new WaitForSeconds(Tiempo);
		// After Tiempo the copy is destroyed, particles play at the hit counter and it pulses to
		// 1.5 and back.
		Destroy(Objeto);
		Instantiate(ParticulasAcierto, Aciertos.transform.position, Quaternion.identity);
		LeanTween.scale(Aciertos, new Vector3(1.5f, 1.5f, 1.5f), Tiempo/2)
			.setEase(LeanTweenType.easeOutQuad);
		LeanTween.scale(Aciertos, new Vector3(1f, 1f, 1f), Tiempo/2)
			.setDelay(Tiempo/2);
	}

	public void Fail(GameObject Objeto = null){
		// Handles a wrong answer: error particles at Objeto in question mode, where Objeto must be
		// set, a lost life outside level 5, the fail sound and FailExercise.
		if (level == 1 || (level == 5 && val == 1)) {
			Instantiate (ParticulasError, Objeto.transform.position, Quaternion.identity);
		}
		if (level != 5) {
			GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLive();
		}
		AudioManager.PlayFX ("Fail");
		FailExercise(null);
	}

	public override void ExitGame() {
		// Tears down the level: stops water and audio, destroys the timer and hearts, reverses the
		// day-night fade over 0.5 s, empties labels and counters in word modes, hides the
		// creatures and moves the question panel (viewport y 2) and scorer (x 1.55) off screen.
		StopFire ();
		AudioManager.SetToggle("FondoSound",false);
		AudioManager.Destroy();
		Destroy(GEInstantiateProgressBarTimerGame);
		if (level != 5) {
			Destroy (GEInstantiateHeartController);
		}
		firsttime = true;
		normal = false;
		LeanTween.cancel (background);
		LeanTween.cancel (background2);
		LeanTween.cancel (arboles);
		LeanTween.cancel (arboles2);
		LeanTween.cancel (bt);
		LeanTween.cancel (bt2);
		EfectoSalpicadura.GetComponent<ParticleEmitter> ().emit = false;
		Pressed = false;
		LeanTween.alpha(background, 1, 0.5f);
		LeanTween.alpha(background2, 0, 0.5f);
		LeanTween.alpha(arboles, 1, 0.5f);
		LeanTween.alpha(arboles2, 0, 0.5f);
		LeanTween.alpha(bt, 1, 0.5f);
		LeanTween.alpha(bt2, 0, 0.5f);
		if(level == 2 || level == 3 || level == 4 || (level == 5 && val != 1)){
			GameObject pal = GameObject.Find ("MarkerPalabra");
			pal.GetComponent<TextMesh>().text = string.Empty;
			GameObject palSombra = GameObject.Find ("MarkerPalabraSombra");
			palSombra.GetComponent<TextMesh> ().text = pal.GetComponent<TextMesh> ().text;
			if (Marcador.gameObject.transform.childCount > 0) {
				foreach (Transform child in Marcador.transform) {
					if (child.transform.name == "Total") {
						child.GetComponent<TextMesh> ().text = string.Empty;
					} else if (child.transform.name == "Aciertos") {
						child.GetComponent<TextMesh> ().text = string.Empty;
					}
				}
			}
		}
		Ans1.transform.localScale = Vector3.zero;
		Ans2.transform.localScale = Vector3.zero;
		Ans1.GetComponent<TrueFalseControllerLengua4> ().pulse = false;
		Ans2.GetComponent<TrueFalseControllerLengua4> ().pulse = false;
		GameObject question = GameObject.Find ("Questions");
		question.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.53f, 2f, levelpos.z));
		GameObject questiontext = GameObject.Find ("questiontext");
		questiontext.GetComponent<TextMesh>().text = string.Empty;
		// usado flags are cleared on every list this level played, so the singleton's entries can
		// be picked again next time.
		if (level == 1) {
			for (int x = 0; x < actualJugadaRespuestas.Count; x++) {
				actualJugadaRespuestas [x].usado = false;
			}
		} else if (level == 5) {
			for (int x = 0; x < actualJugadaRespuestas.Count; x++) {
				actualJugadaRespuestas [x].usado = false;
			}
			for (int x = 0; x < actualJugadaRespuestas2.Count; x++) {
				actualJugadaRespuestas2 [x].usado = false;
			}
			for (int x = 0; x < actualJugadaRespuestas3.Count; x++) {
				actualJugadaRespuestas3 [x].usado = false;
			}
			for (int x = 0; x < actualJugadaRespuestas4.Count; x++) {
				actualJugadaRespuestas4 [x].usado = false;
			}
		} else {
			for (int x = 0; x < actualJugadaRespuestas2.Count; x++) {
				actualJugadaRespuestas2 [x].usado = false;
			}
		}
		Marcador.SetActive (true);
		Marcador.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (1.55f, 1.01f, levelpos.z));
		GameObject.Find ("Zzz").GetComponent<AnimacionZzzController> ().Reset (false);
		Reset ();
		Destroy (t);
		base.ExitGame();
	}
}
