/*
 * Runs a math level in which numbered answer objects fall from the top of the screen and the
 * player's ship catches them. Start picks the question list for the level, places the text, the
 * spawn bounds and the audio, and starts the weather coroutines. After a short delay the first
 * question is shown, SetAnswers spawns its answers, and WaitForStartDrop releases them one at a
 * time. OnClickButton receives each caught object and sends it to BonusStar, RightPosition or
 * FailExercise. RightPosition either starts a bonus level after a streak or moves on through
 * NextMoving. The shared state is move, which indexes actualJugadaRespuestas, and geAnswers, which
 * holds the answers on screen.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Random = UnityEngine.Random;
public class LevelControllerMatematicas5 : LevelController {
	/// <summary>
	/// Questions still available for this level; NextMoving removes each answered entry so the next
	/// random pick cannot repeat it.
	/// </summary>
	private List<JugadaRespuestasMatematicas5> actualJugadaRespuestas = new List<JugadaRespuestasMatematicas5>();
	private GameObject GETextAnswer;
	
	JugadasLevelMatematicas5 jugadasLevel;
	public GameObject progressBarTimerGame;
	GameObject GEInstantiateProgressBarTimerGame;
	public Sprite spriteBackGround;
	GameObject GEBackground;
	public bool blockButton;
	/// <summary>
	/// Answer objects spawned for the current question. Entries are null-checked because destroyed
	/// objects compare equal to null in Unity.
	/// </summary>
	GameObject[] geAnswers;		
	GameObject GEQuestion;
	public GameObject GELevelMatematicas5;
	GameObject GEInstantiateLevelMatematicas5;
	public AudioManager AudioManager;
	public AudioClip hitSound;
	public AudioClip failSound;
	public AudioClip cogerEstrellaSound;
	public AudioClip golpeNaveSound;
	public AudioClip lluviaVientoSound;
	public AudioClip propulsionNaveSound;
	public AudioClip truenoSound;
	public AudioClip gameMusic;
	public GameObject GEBonusLevel;
	/// <summary>
	/// Count of consecutive correct answers. FailExercise and ContinueGame reset it to 0, and
	/// reaching exerciseTotalBonus starts the bonus level.
	/// </summary>
	public int exerciseNowBonus;
	public int exerciseTotalBonus = 3;
	float secondsBeforeBonus;
	Sprite backgroundold;
	TextMesh questiontext;
	/// <summary>
	/// Half of this value gives the wrong answers above the correct one and half gives those below.
	/// With 8, that is 4 each, so 9 or 10 objects fall in all, depending on the star.
	/// </summary>
	public int totalRandomAnswer = 8;
	/// <summary>
	/// Range, in seconds, of the random wait between releasing one answer and the next.
	/// </summary>
	public float minTimeInstantiate = 0.15f;
	public float maxTimeInstantiate = 2.15f;
	public Texture textureCloud;
	public GameObject geAnswerLevel;
	public float standarSpeedClouds = 0.02f;
	public GameObject GEShip;
	GameObject GEClouds;
	public GameObject GEEffectRightAnswer;
	public GameObject GEEffectFailAnswer;
	public GameObject GEEffectExplotion;
	public GameObject GEEffectSnow;	
	public GameObject GEEffectSnowMini;
	GameObject GEInstantiateEffectSnow; 
	GameObject GEShipHead;
	public GameObject GEStarBonus;
	public Sprite spriteLiveStandar;
	GameObject textoBonus;
	TextMesh bonustext;	
	public float standarSpeedShip = 2f;
	public float maxSpeedShip = 8f;
	public float minSpeedShip = 0.5f;
	public float  gravityDrop = 0.2f;
	/// <summary>
	/// World x bounds for spawning answers outside a storm, taken from viewport x 0.04 and 0.96 in
	/// Start.
	/// </summary>
	float instantiateDropsStart;
	float instantiateDropsFinish;	
	public bool storm;
	bool upColorCloud;
	/// <summary>
	/// Sky tint that Update pulses between 0.3 and 1 during a storm. The first step turns 255 into
	/// 254.999, which is above 1, so it is clamped to 1 before it starts falling.
	/// </summary>
	float actualColorCloud = 255;
	public float maxForceRight = 0.5f;
	public float maxSpeedWindUp = 0.5f;
	GameObject GEcielo_Matematicas5;
	public GameObject GEHeartController;
	GameObject GEInstantiateHeartController;	
	GameObject GEShipCollider;	
	public GameObject GEEffectStar;
	float SegundosOcultarBonus = 0.5f;
	/// <summary>
	/// Spawn bounds during a storm, shifted right by maxForceRight*0.1 in viewport units. With 0.5
	/// the range is 0.25 to 1.15, which offsets the leftward wind that FixedUpdate applies.
	/// </summary>
	Vector3 instantiateDropsStartStorm;
	Vector3 instantiateDropsFinishStorm;
	bool startStorm = false;
	bool stopStorm = false;
	public float minTimeStartStorm = 10f;
	public float maxTimeStartStorm = 30f;
	public float minTimeStopStorm = 5f;
	public float maxTimeStopStorm = 10f;
	public GameObject GECloud;
	public Sprite spriteCloud1;
	public Sprite spriteCloud2;
	public Sprite spriteCloud3;
	public Sprite spriteCloud4;
	public float maxTimeInstantiateClouds = 5f;
	Vector3 levelpos;	
	/// <summary>
	/// The wait length and the Time.time when it began. Update compares them to switch cloud colour
	/// at the halfway point of each wait.
	/// </summary>
	float timeToStartStorm = 0;	
	float timerResetOffsetStorm = 0;	
	float timeToStopStorm = 0;	
	float timerResetOffsetStopStorm = 0;	
	/// <summary>
	/// True while a storm stop or start is pending. Update clears each flag once it has switched
	/// the cloud type, so the switch happens only once per wait.
	/// </summary>
	bool waitSopStorm = false;
	bool waitStorm = false;
	/// <summary>
	/// Chooses which cloud coroutine keeps rescheduling itself. CloudsBlack runs while it is true,
	/// and CloudsWhite runs while it is false.
	/// </summary>
	bool showBlackClouds = false;
	/// <summary>
	/// While true, SetAnswers adds no star. BonusStar sets it, and the bonus timers clear it.
	/// </summary>
	bool enabledBonus = false;
	
	public override void Start () {	
		base.Start ();
		jugadasLevel = JugadasLevelMatematicas5.getInstance ();
		// Reset before one of the level's lists is picked, so a replay starts from a full set.
		jugadasLevel.ResetJugadasLevel ();
		if (level == 1) {
			actualJugadaRespuestas = jugadasLevel.LevelMoves1;
		}
		if (level == 2) {
			actualJugadaRespuestas = jugadasLevel.LevelMoves2;
		}
		if (level == 3) {
			actualJugadaRespuestas = jugadasLevel.LevelMoves3;
		}
		if (level == 4) {
			actualJugadaRespuestas = jugadasLevel.LevelMoves4;
		}
		GEInstantiateProgressBarTimerGame = Instantiate (progressBarTimerGame) as GameObject;
		// Gives the progress bar a reference back to this level object.
		GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController> ().Level = base.gameObject;
		GEInstantiateLevelMatematicas5 = Instantiate (GELevelMatematicas5) as GameObject;
		GEInstantiateHeartController = Instantiate (GEHeartController) as GameObject;
		GEInstantiateHeartController.transform.parent = base.gameObject.transform;
  		GEInstantiateHeartController.GetComponent<HeartsController> ().levelcontroller = this;	
		PuntuacionGameObject.transform.localScale = new Vector3(0.2657775f,0.2657775f, 0.0000000f);	
		GameObject fondo_level= GameObject.Find ("fondo_level");
 	    // Offset from the camera to the background. Its z is used as the depth when clouds are
 	    // placed with ViewportToWorldPoint.
 	    levelpos = fondo_level.transform.position - Camera.main.transform.position;	
		GEShip = GameObject.Find ("GEShip");
		GEShipCollider = GameObject.Find ("GEShipCollider");		
		GEBackground = GameObject.Find ("fondo_level");
		if (GEBackground != null) {
			backgroundold = GEBackground.GetComponent<SpriteRenderer> ().sprite;
			// The original background sprite is kept aside and blanked here; ExitGame puts it
			// back.
			GEBackground.GetComponent<SpriteRenderer> ().sprite = null;
		}
		GEShipHead = GameObject.Find ("GEShipHead");
		GEcielo_Matematicas5 = GameObject.Find("cielo_matematicas5");	
		GEcielo_Matematicas5.GetComponent<SpriteRenderer>().sprite = spriteBackGround;
		GameObject TextoPregunta = GameObject.Find ("TextoPregunta");
		
		// The question TextMesh is the child named questiontext under TextoPregunta.
		if (TextoPregunta.transform.childCount > 0) {
			foreach (Transform child in TextoPregunta.transform) {
				if (child.gameObject.name.Equals ("questiontext")) {
					questiontext = child.gameObject.GetComponent<TextMesh> ();
				}
			}
		}

		// Depth of the question text from the camera. Every ViewportToWorldPoint call below uses
		// it, so the placed objects land in the same plane.
		Vector3 TextoPreguntaPos = TextoPregunta.transform.position - Camera.main.transform.position;
		float zLevel = TextoPreguntaPos.z;
			
		textoBonus = GameObject.Find ("TextoBonus");
		// Bonus text goes near the bottom centre before it is hidden. ShowBonusPanel and
		// WaitUntilBonusTextHidden move it relative to this spot.
		textoBonus.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.55f, 0.09f, zLevel));
		if (textoBonus.transform.childCount > 0) {
			foreach (Transform child in textoBonus.transform) {
				if (child.gameObject.name.Equals ("questiontext")) {
					bonustext = child.gameObject.GetComponent<TextMesh> ();
				}
			}
		}		
		if (textoBonus != null) {
			textoBonus.SetActive (false);
		}
		// Question text is pinned to the top centre of the view.
		TextoPregunta.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.55f, 1f, zLevel));		
		GameObject GEBorderLeftClouds;
		GEBorderLeftClouds = GameObject.Find ("GEBorderLeftClouds");
		GEBorderLeftClouds.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (-0.45f, 1f, zLevel));
		
		this.AudioManager = GameObject.Find ("_AudioManager").GetComponent<AudioManager> ();
		// Sounds are registered under names that PlayFX and SetToggle look up later. The two
		// toggles are for looping sounds that are switched on and off.
		this.AudioManager.AddFX ("Fail",failSound, 1);
		this.AudioManager.AddFX("Hit", hitSound, 1f);
		this.AudioManager.AddFX("CogerEstrella", cogerEstrellaSound, 1f); 
		this.AudioManager.AddFX("GolpeNave", golpeNaveSound, 1f); 
		this.AudioManager.AddToggle("LluviaViento", lluviaVientoSound, 1f);	
		this.AudioManager.AddToggle("Propulsion", propulsionNaveSound, 0.3f);		
		this.AudioManager.AddFX("Trueno", truenoSound, 1f);			
		this.AudioManager.AddMusica (gameMusic);
		this.AudioManager.PlayMusica ();
		GameObject GEInstantiateDropStart = GameObject.Find ("GEInstantiateDropStart");
		// The spawn-bound marker objects are moved to the screen edges first, and their x is read
		// back as the spawn range.
		GEInstantiateDropStart.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.04f, 1f, zLevel));	
		instantiateDropsStart = GEInstantiateDropStart.transform.position.x;		
		GameObject GEInstantiateDropFinish = GameObject.Find ("GEInstantiateDropFinish");
		GEInstantiateDropFinish.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.96f, 1f, zLevel));
		instantiateDropsFinish = GEInstantiateDropFinish.transform.position.x;
		
		instantiateDropsStartStorm = Camera.main.ViewportToWorldPoint (new Vector3 (0.2f+ (maxForceRight*0.1f), 1f, zLevel));
		instantiateDropsFinishStorm = Camera.main.ViewportToWorldPoint (new Vector3 (1.1f+ (maxForceRight*0.1f), 1f, zLevel));
		// Level 4 gets a snow effect and no storm cycle or cloud chain. Every other level
		// schedules its first storm and its first white cloud.
		if (level == 4) {
			GEInstantiateEffectSnow = Instantiate (GEEffectSnow, new Vector3 (0, 19.43347f, 1.918243f), Quaternion.identity) as GameObject;
		} else {
			StartCoroutine(WaitForStartStorm(UnityEngine.Random.Range(minTimeStartStorm, maxTimeStartStorm)));
			float RandTInstantiate = UnityEngine.Random.Range(1f, maxTimeInstantiateClouds);
			StartCoroutine(CloudsWhite(RandTInstantiate));
		}
		// The first question is picked at random, and its answers appear after 0.5 s.
		move = UnityEngine.Random.Range (0, actualJugadaRespuestas.Count);	
		StartCoroutine (WaitForStartSecuencialSpeak (0.5f));
	}	
	public override void Update () {
		// The whole update is skipped while the level waits to finish.
		if (!waitToFinish) {
			base.Update ();
			// At the halfway point of the wait before a storm, the flag that keeps CloudsWhite
			// rescheduling is switched and the black cloud chain begins. For example, a 20 s wait
			// brings dark clouds after 10 s.
			if (waitStorm == true && Time.time - timerResetOffsetStorm > timeToStartStorm * 0.5f) {
				waitStorm = false;
				StopCoroutine ("CloudsWhite");
				showBlackClouds = true;
				StartCoroutine(CloudsBlack(0));
			} else
				if (waitSopStorm == true && Time.time - timerResetOffsetStopStorm > timeToStopStorm * 0.5f) {
					waitSopStorm = false;
					StopCoroutine ("CloudsBlack");
					showBlackClouds = false;
					StartCoroutine(CloudsWhite(2.5f));
				}
		

			// The sky pulses by 0.001 per frame, so the speed of the pulse depends on the frame
			// rate.
			if (startGame && storm) {
				if (upColorCloud == false) {				
					actualColorCloud = actualColorCloud - 0.001f;
				} else {
					actualColorCloud = actualColorCloud + 0.001f;
				}
				if (actualColorCloud < 0.3f) {
					upColorCloud = true;
				}
				if (actualColorCloud > 1f) {
					upColorCloud = false;
					actualColorCloud = 1f;
				}
				GEcielo_Matematicas5.GetComponent<SpriteRenderer> ().color = new Color (actualColorCloud, actualColorCloud, actualColorCloud, 255);	

			}
		}
	}
	
	void FixedUpdate(){	
		// During a storm, every live answer is pushed left and down each physics step. It is also
		// tilted by -5 degrees per second while its angle reads 0 or above 337.34.
		// localEulerAngles wraps, so 0 becomes about 359.9 and the tilt stops near -22.66 degrees.
		if (startStorm) {
			if (geAnswers != null) {
				for (int i = 0; i < geAnswers.Length; i++) {
					if(geAnswers[i] != null){
						geAnswers[i].rigidbody2D.AddForce(-Vector2.right * maxForceRight*2f);
						geAnswers[i].rigidbody2D.AddForce(-Vector2.up * maxSpeedWindUp);
						if(geAnswers[i].transform.localEulerAngles.z > 337.34 || geAnswers[i].transform.localEulerAngles.z == 0){
							geAnswers[i].transform.localEulerAngles = new Vector3(0,0,geAnswers[i].transform.localEulerAngles.z + (-5f)*Time.deltaTime);	
						}
					}
				}
			}
		} else {
			// After a storm, tilted answers rotate back up at 5 degrees per second while they are
			// above 330. Any other angle is snapped to 0.
			if(stopStorm && geAnswers != null){
				for (int i = 0; i < geAnswers.Length; i++) {
					if(geAnswers[i] != null){
						if(geAnswers[i].transform.localEulerAngles.z > 330){
							geAnswers[i].transform.localEulerAngles = new Vector3(0,0,geAnswers[i].transform.localEulerAngles.z + (5f)*Time.deltaTime);
						}else{
							geAnswers[i].transform.localEulerAngles = new Vector3(0,0,0);
						}
					}
				}
			}
		}		
	}	
	/// <summary>
	/// Fades the sky to 0.4 alpha over 1.5 s and sets the flags that FixedUpdate reads. It also
	/// starts the rain loop and plays thunder.
	/// </summary>
	void StartStorm() {
		LeanTween.alpha (GEcielo_Matematicas5, 0.4f, 1.5f);
		startStorm = true;		
		stopStorm = false;	
		this.AudioManager.SetToggle("LluviaViento",true);
		this.AudioManager.PlayFX("Trueno");

	}

	IEnumerator WaitForStartStorm(float sec){
		waitStorm = true;
		// The wait and its start time are stored for Update's halfway switch to black clouds.
		timeToStartStorm = sec;
		timerResetOffsetStorm = Time.time;
		yield return new WaitForSeconds(sec);
		StartStorm ();
		// Only levels 1 to 3 schedule a stop, so on any other level the storm continues once it
		// starts.
		if (level == 1 || level == 2 | level == 3) {
			StartCoroutine(WaitForStopStorm(UnityEngine.Random.Range(minTimeStopStorm, maxTimeStopStorm)));
		}
	}

	IEnumerator WaitForStopStorm(float sec){
		waitSopStorm = true;
		timeToStopStorm = sec;
		timerResetOffsetStopStorm = Time.time;
		// After the stop, the next storm is scheduled, so storm and calm alternate until the level
		// ends.
		yield return new WaitForSeconds(sec);
		showBlackClouds = false;
		StopStorm ();

		StartCoroutine(WaitForStartStorm(UnityEngine.Random.Range(minTimeStartStorm, maxTimeStartStorm)));

	}

	void StopStorm() {
		// The snow effect, if one exists, is destroyed, and the sky returns to full alpha.
		if (GEInstantiateEffectSnow != null) {
			Destroy (GEInstantiateEffectSnow);
		}
		LeanTween.alpha (GEcielo_Matematicas5, 1f, 1.5f);
		stopStorm = true;		
		startStorm = false;		
		this.AudioManager.SetToggle("LluviaViento",false);
		
	} 	
	/// <summary>
	/// Spawns one grey cloud at viewport x 1.1 and a random height between 0.4 and 1. It drifts to
	/// x -1.5 over 35 to 40 s and carries a small snow effect as a child. The coroutine then
	/// reschedules itself every 0 to 0.5 s while showBlackClouds stays true.
	/// </summary>
	IEnumerator CloudsBlack(float sec){
		yield return new WaitForSeconds(sec);
		if (showBlackClouds) {
			
			// The integer Range excludes 4, so one of the four sprites is chosen.
			int RandomCloud = UnityEngine.Random.Range (0, 4);
			GameObject GEInstantiateCloud = null;
			GEInstantiateCloud = Instantiate (GECloud) as GameObject;
			switch (RandomCloud) {
			case 0:
				GEInstantiateCloud.GetComponent<SpriteRenderer> ().sprite = spriteCloud1;
				break;
			case 1:
				GEInstantiateCloud.GetComponent<SpriteRenderer> ().sprite = spriteCloud2;
				break;
			case 2:
				GEInstantiateCloud.GetComponent<SpriteRenderer> ().sprite = spriteCloud3;
				break;
			case 3:
				GEInstantiateCloud.GetComponent<SpriteRenderer> ().sprite = spriteCloud4;
				break;
			default:
				GEInstantiateCloud.GetComponent<SpriteRenderer> ().sprite = spriteCloud1;
				break;
				
			}			
			GEInstantiateCloud.GetComponent<SpriteRenderer> ().color = Color.gray;
			float randy = UnityEngine.Random.Range (0.4f, 1f);
			GEInstantiateCloud.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (1.1f, randy, levelpos.z));		
			GameObject GEEffectMiniSnow = Instantiate (GEEffectSnowMini, new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;
			GEEffectMiniSnow.transform.parent = GEInstantiateCloud.transform;
			GEInstantiateCloud.transform.parent = base.gameObject.transform;			
			GEEffectMiniSnow.transform.localPosition = new Vector3 (0, 0, 0);
			Vector3 finalpos = Camera.main.ViewportToWorldPoint (new Vector3 (-1.5f, randy, levelpos.z));
			float randt = UnityEngine.Random.Range (35f, 40f);
			LeanTween.move (GEInstantiateCloud, finalpos, (float)randt);
			// About half the dark clouds flicker their alpha between full and 0.7.
			int valpha = UnityEngine.Random.Range (0, 2);
			if(valpha == 1){
				LeanTween.alpha (GEInstantiateCloud, 0.7f, 0.5f).setLoopPingPong ();
			}
			float rand = 0;
			rand = UnityEngine.Random.Range (0f, 0.5f);
			if(showBlackClouds ){
				StartCoroutine(CloudsBlack(rand));
			}
		}
	}
	IEnumerator CloudsWhite(float sec){
		yield return new WaitForSeconds (sec);
		// White clouds spawn only while timeLeft is above timeGame/4 + 30. With timeGame 120 the
		// threshold is 60, so spawning stops in the last minute. Once this fails, the chain stops
		// rescheduling itself.
		if (!showBlackClouds && timeLeft > (((timeGame/2f))-(timeGame/4f)+(30))) {	
			int RandomCloud = UnityEngine.Random.Range (0, 4);
			GameObject GEInstantiateCloud = null;
			GEInstantiateCloud = Instantiate (GECloud) as GameObject;
			switch (RandomCloud) {
			case 0:
				GEInstantiateCloud.GetComponent<SpriteRenderer> ().sprite = spriteCloud1;
				break;
			case 1:
				GEInstantiateCloud.GetComponent<SpriteRenderer> ().sprite = spriteCloud2;
				break;
			case 2:
				GEInstantiateCloud.GetComponent<SpriteRenderer> ().sprite = spriteCloud3;
				break;
			case 3:
				GEInstantiateCloud.GetComponent<SpriteRenderer> ().sprite = spriteCloud4;
				break;
			default:
				GEInstantiateCloud.GetComponent<SpriteRenderer> ().sprite = spriteCloud1;
				break;
				
			}			
			float randy = UnityEngine.Random.Range (0.4f, 1f);
			GEInstantiateCloud.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (1.1f, randy, levelpos.z));		
			GEInstantiateCloud.transform.parent = base.gameObject.transform;			
			Vector3 finalpos = Camera.main.ViewportToWorldPoint (new Vector3 (-1.5f, randy, levelpos.z));
			float randt = UnityEngine.Random.Range (35f, 40f);
			LeanTween.move (GEInstantiateCloud, finalpos, (float)randt);

			float rand = 0;

			// The next white cloud follows after 1 to maxTimeInstantiateClouds seconds.
			rand = UnityEngine.Random.Range (1f, maxTimeInstantiateClouds);
			if(!showBlackClouds ){
				StartCoroutine(CloudsWhite(rand));
			}
		}
	}
	
	IEnumerator WaitForStartSecuencialSpeak(float sec){
		yield return new WaitForSeconds(sec);
		// The game counts as started before the first answers are spawned and the question is
		// shown.
		startGame = true;
		SetAnswers (actualJugadaRespuestas [move]);
		SetQuestion (actualJugadaRespuestas [move].pregunta + "?");
	}
	
	void SetAnswers(JugadaRespuestasMatematicas5 ListRespuestasAux) {
		
		// The correct answer comes first. Its displayed text and its index are the same number.
		List<Answer> listanswers = new List<Answer>();
		Answer answer = new Answer ();
		answer.setAnswer (string.Empty + ListRespuestasAux.respuestacorrecta);
		answer.setAnswerIndex (ListRespuestasAux.respuestacorrecta);
		listanswers.Add (answer);		
	
		// If no bonus is active, there is a 1 in 2 chance of adding a star. It is marked by index
		// -99, which OnClickButton checks before comparing with the correct answer.
		if (!enabledBonus) {
			int RandomCreateBonus = Random.Range (0, 2);
			if (RandomCreateBonus == 1) {
				answer = new Answer ();
				answer.setAnswer (string.Empty + -99);	
				answer.setAnswerIndex (-99);
				listanswers.Add (answer);		
			}
		}


		
		// Distractors are consecutive numbers above the correct one. The float bound rounds up an
		// odd count: with 7, i runs 0 to 3, giving 4 on each side.
		for (int i = 0; i < (totalRandomAnswer * 0.5f); i++) {			
			answer = new Answer ();
			answer.setAnswer (string.Empty + (ListRespuestasAux.respuestacorrecta+ 1 + i));							
			answer.setAnswerIndex (ListRespuestasAux.respuestacorrecta+ 1 + i);
			listanswers.Add (answer);		
		}
		        
		// The matching distractors below the correct one. For a correct answer of 7 and a count of
		// 8, these loops add 8 to 11 and 6 down to 3.
		for (int i = 0; i < (totalRandomAnswer*0.5f); i++) {			
			answer = new Answer ();
			answer.setAnswer (string.Empty + (ListRespuestasAux.respuestacorrecta - 1-i));			
			answer.setAnswerIndex (ListRespuestasAux.respuestacorrecta- 1 - i);
			listanswers.Add (answer);		
		}
		
		int total = listanswers.Count;
		geAnswers = new GameObject[total];		 
		// Shuffles by taking a random entry from the shrinking list, removing it at the end of
		// each pass. Each slot in geAnswers therefore gets a distinct answer.
		for (int i = 0; i < total; i++) {
			int activa = Random.Range(0,(total-i));			
			if(listanswers[activa].getAnswerIndex ()==-99){
				geAnswers [i] = Instantiate (GEStarBonus, new UnityEngine.Vector3 (UnityEngine.Random.Range (instantiateDropsStart, instantiateDropsFinish), 18.80517f, 0), Quaternion.identity) as GameObject;	
				// The star gets a random bonus type from 1 to 3, which BonusStar reads when it is
				// caught.
				int RandomBonus = UnityEngine.Random.Range (1, 4);
				geAnswers [i].GetComponent<AnswerControllerMatematicas5> ().bonusType = RandomBonus;
			}else{					
				geAnswers [i] = Instantiate (geAnswerLevel, new UnityEngine.Vector3 (UnityEngine.Random.Range (instantiateDropsStart, instantiateDropsFinish), 18.80517f, 0), Quaternion.identity) as GameObject;				
				if(geAnswers [i].transform.childCount > 0){
					foreach (Transform child in geAnswers[i].transform){				
						if(child.gameObject.name.Equals("answertextMatematicas5")){					
							child.gameObject.GetComponent<TextMesh>().text = listanswers[activa].getAnswer();
						}
					}
				}
			}
			// Each answer gets the fall gravity, a link to this level, its numeric index and the
			// explosion effect used when the board is cleared.
			geAnswers[i].rigidbody2D.gravityScale = gravityDrop;			
			geAnswers[i].GetComponent<AnswerControllerMatematicas5>().GELevel =base.gameObject;
			geAnswers[i].GetComponent<AnswerControllerMatematicas5>().answerindex = listanswers[activa].getAnswerIndex();
			geAnswers[i].GetComponent<AnswerControllerMatematicas5> ().GEEffectExplotion = GEEffectExplotion;
			listanswers.RemoveAt(activa);
		}		
		// Clearing the block lets the WaitForStartDrop chain run until RightPosition sets it
		// again.
		blockButton = false;		
		StartRain ();
	}	

	void StartRain(){	
		StartCoroutine (WaitForStartDrop (0.5f));
	}
	
	/// <summary>
	/// Each pass picks a random answer. If that answer is still kinematic and not yet dropped, it
	/// is released and the next pass waits minTimeInstantiate to maxTimeInstantiate. Otherwise the
	/// pass retries at once. The chain ends only when blockButton is true.
	/// </summary>
	IEnumerator WaitForStartDrop(float sec){			
		yield return new WaitForSeconds(sec);	
		if (!blockButton) {
			int randomdrop = UnityEngine.Random.Range (0, geAnswers.Length);
			if (!geAnswers [randomdrop].GetComponent<AnswerControllerMatematicas5>().downEarth &&
				geAnswers [randomdrop].rigidbody2D.isKinematic) {
				geAnswers [randomdrop].rigidbody2D.isKinematic = false;
				geAnswers [randomdrop].GetComponent<AnswerControllerMatematicas5>().downEarth = true;
				float randomTime = UnityEngine.Random.Range (minTimeInstantiate, maxTimeInstantiate);	
				StartCoroutine (WaitForStartDrop (randomTime));
			} else {
				StartCoroutine (WaitForStartDrop (0f));
			}
		}

	}
	/// <summary>
	/// Returns a spawn point at the answers' start height. While a storm runs, the x range is
	/// shifted right.
	/// </summary>
	public Vector3 GetPosition(){
		Vector3 vecaux = Vector3.zero;
		if (!startStorm) {
			vecaux = new Vector3 (UnityEngine.Random.Range (instantiateDropsStart, instantiateDropsFinish), 18.80517f, 0);
		} else {
			vecaux = new Vector3 (UnityEngine.Random.Range (instantiateDropsStartStorm.x , instantiateDropsFinishStorm.x), 18.80517f, 0);
		}
		return vecaux;
	}
	void SetQuestion(string pregunta) {
		// Wraps the question at 40 characters per line.
		questiontext.text = ResolveTextSize (pregunta,40);
	}	
	void NextMoving() {
		questiontext.text = string.Empty;
		// The answered question is dropped before the next random pick, so the list shrinks by one
		// for each correct answer.
		actualJugadaRespuestas.RemoveAt (move);
		move = UnityEngine.Random.Range (0, actualJugadaRespuestas.Count);
		SetQuestion (actualJugadaRespuestas [move].pregunta + "?");
		SetAnswers (actualJugadaRespuestas [move]);
	}
	public void OnClickButton (GameObject GEButton, int answerindex) {
		// The ship is frozen while the caught object shrinks and slides into the ship collider,
		// and it moves again after 0.3 s.
		GEShip.GetComponent<ShipControllerMatematicas5> ().blockMove = true;
		GEShip.GetComponent<ShipControllerMatematicas5>().StopMovement();
		if(GEButton != null && GEShipCollider != null){
			LeanTween.scale(GEButton, new Vector3(0.05f,0.05f,0.05f), 0.2f);
			LeanTween.move(GEButton, GEShipCollider.transform.position, 0.25f);
		}
		StartCoroutine (WaitForEnableDevice (0.3f));
		// The star marker is checked before the answer comparison, so a star never counts as right
		// or wrong. It triggers a bonus, is hidden after 0.25 s and pulses the ship.
		if (answerindex == -99) {	
			Instantiate (GEEffectStar, GEButton.transform.position, Quaternion.identity);
			Instantiate (GEEffectRightAnswer, GEButton.transform.position, Quaternion.identity);
			this.AudioManager.PlayFX ("CogerEstrella");
			BonusStar (GEButton.GetComponent<AnswerControllerMatematicas5>().bonusType);
			StartCoroutine (WaitForDisabledAnswer (GEButton, 0.25f));
			LeanTween.scale (GEShip, new Vector3 (0.1721978f, 0.1719576f, 1f), 0.15f).setEase (LeanTweenType.easeOutQuad);	
			LeanTween.scale (GEShip, new Vector3 (0.1306071f, 0.1306071f, 1f), 0.15f).setEase (LeanTweenType.easeInQuad).setDelay(0.15f);						
		} else {		
			if (answerindex == actualJugadaRespuestas [move].respuestacorrecta) {
				RightPosition (GEButton);
			} else {
				FailExercise (GEButton);
			}
		}
	}

	IEnumerator WaitForEnableDevice(float sec){	
		yield return new WaitForSeconds (sec);
		GEShip.GetComponent<ShipControllerMatematicas5>().blockMove = false;
	}
	/// <summary>
	/// The panel is dropped 1 unit and then tweened back up 1, so it slides in and ends at its
	/// stored position.
	/// </summary>
	void ShowBonusPanel(){
		textoBonus.SetActive (true);
		textoBonus.transform.position += Vector3.up*-1f; 
		LeanTween.moveY (textoBonus, textoBonus.transform.position.y + 1f, SegundosOcultarBonus).setEase (LeanTweenType.easeOutQuad);
	}
	/// <summary>
	/// Slides the panel down 1 unit. WaitUntilBonusTextHidden then hides it and lifts it back 1, so
	/// the next ShowBonusPanel starts from the same spot.
	/// </summary>
	void HideBonusPanel(){
		LeanTween.moveY (textoBonus, textoBonus.transform.position.y -1f, SegundosOcultarBonus).setEase (LeanTweenType.easeInQuad);
		StartCoroutine (WaitUntilBonusTextHidden (SegundosOcultarBonus));
	} 
	IEnumerator WaitUntilBonusTextHidden(float Secs){
		yield return new WaitForSeconds (Secs);
		bonustext.text = string.Empty;
		textoBonus.SetActive (false);
		textoBonus.transform.position += Vector3.up*1f; 
	}
	void BonusStar(int typebonus) {
		// Blocks new stars until the matching timer clears the flag.
		enabledBonus = true;
		// An extra-life bonus is rerolled when lives are already at 3. The integer Range(2, 4)
		// gives 2 or 3, which means a speed bonus.
		if (typebonus == 1 && GEInstantiateHeartController.GetComponent<HeartsController> ().actualLives == 3) {
			typebonus = UnityEngine.Random.Range (2, 4);
			if (typebonus == 4) {
				typebonus = 3;
			}
		}
		switch (typebonus) {
		case 1: 				
			// The extra life clears its bonus after 3 s.
			if (GEInstantiateHeartController.GetComponent<HeartsController> ().actualLives < 3) {
				GEInstantiateHeartController.GetComponent<HeartsController> ().AddLive ();		
				ShowBonusPanel ();
				bonustext.text = "¡NUEVA VIDA!";
				StartCoroutine (WaitForExitPanelBonus(3f));
			}
			break;
		case 2:
			// Faster and slower change the ship's top speed for 10 s. WaitForRestartSpeed then
			// restores standarSpeedShip and hides the panel.
			GEShip.GetComponent<ClickShipMoveControllerMatematicas5> ().MaxVelocity = maxSpeedShip;
			StartCoroutine (WaitForRestartSpeed (10f));	
			ShowBonusPanel ();
			bonustext.text = "¡MÁS RÁPIDO!";
			break;
		case 3: 				
			GEShip.GetComponent<ClickShipMoveControllerMatematicas5> ().MaxVelocity = minSpeedShip;
			StartCoroutine (WaitForRestartSpeed (10f));
			ShowBonusPanel ();
	        bonustext.text = "¡MÁS LENTO!";
			break;
		}
	}

	IEnumerator WaitForExitPanelBonus(float sec){
		yield return new WaitForSeconds(sec);
		enabledBonus = false;
		HideBonusPanel ();
	}
	IEnumerator WaitForRestartSpeed(float sec){
		yield return new WaitForSeconds(sec);
		Debug.Log ("WaitForRestartSpeed " );
		GEShip.GetComponent<ClickShipMoveControllerMatematicas5> ().MaxVelocity = standarSpeedShip;
		enabledBonus = false;
		HideBonusPanel ();
	}
	IEnumerator WaitForDisabledAnswer(GameObject GEAnswerRight, float sec){
		yield return new WaitForSeconds(sec);	
		if (GEAnswerRight != null) {
			GEAnswerRight.SetActive (false);
		}
	}

	public override void RightPosition(GameObject GEButton = null){
		this.AudioManager.PlayFX ("Hit");
		// The shown question has its trailing "?" replaced by the correct number.
		questiontext.text = actualJugadaRespuestas [move].pregunta+actualJugadaRespuestas [move].respuestacorrecta;
		// Setting blockButton ends the drop chain. Setting autoDestroy to false on the caught
		// object keeps it out of the explosion loop below, and it is destroyed separately after
		// 0.25 s.
		blockButton = true;	
		Instantiate (GEEffectRightAnswer, GEButton.transform.position, Quaternion.identity);
		GEButton.GetComponent<AnswerControllerMatematicas5> ().autoDestroy = false;
		StartCoroutine (WaitForDestroyAnswer (GEButton, 0.25f));
		LeanTween.scale (GEShip, new Vector3 (0.1721978f, 0.1719576f, 1f), 0.15f).setEase (LeanTweenType.easeOutQuad);	
		LeanTween.scale (GEShip, new Vector3 (0.1306071f, 0.1306071f, 1f), 0.15f).setEase (LeanTweenType.easeInQuad).setDelay(0.15f);
		base.RightPosition (GEButton);
		NextExercise (true);
		PauseGameTime ();
		StopCoroutine ("WaitForStartDrop");
		// Every answer still on screen is removed with an explosion that is cleaned up after 2 s.
		for (int i = 0; i < geAnswers.Length; i++) {			
			if(geAnswers[i] != null && geAnswers[i].GetComponent<AnswerControllerMatematicas5>().autoDestroy){
				
   				GameObject GEEffectExplotionAux= Instantiate (geAnswers[i].GetComponent<AnswerControllerMatematicas5> ().GEEffectExplotion, geAnswers [i].transform.position, Quaternion.identity) as GameObject;
				Destroy(GEEffectExplotionAux,2f);
				Destroy (geAnswers [i]);
			}
		}
		exerciseNowBonus++;
		// Reaching the streak length starts the bonus level after 1 s. Any other correct answer
		// leads to the next question after 2.5 s.
		if (exerciseNowBonus == exerciseTotalBonus && exerciseTotalBonus > 0) {
			StartCoroutine (WaitForStartBonus (1f));
		} else {		
			StartCoroutine (WaitForStartContinueExercise (2.5f));
		}
	}

	IEnumerator WaitForDestroyAnswer(GameObject GEAnswerRight,float sec){
		yield return new WaitForSeconds(sec);
		Destroy (GEAnswerRight);	
	}
	/// <summary>
	/// Moves the camera to marker 2, spawns the bonus level with a link back here, and hides the
	/// timer bar.
	/// </summary>
	IEnumerator WaitForStartBonus(float sec){
		yield return new WaitForSeconds(sec);
		CameraControllerGames.getInstance ().moveToMarker (2);
		GameObject GEInstantiateBonusLevel = Instantiate (GEBonusLevel) as GameObject;
		GEInstantiateBonusLevel.GetComponent<BonusIngles2> ().GELevel = base.gameObject;		
		GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().showProgress = false;
	}
	/// <summary>
	/// Returns the camera to marker 4 and shows the timer. After 1.5 s it resumes both the exercise
	/// and the clock, and it resets the streak so a new one can earn the next bonus.
	/// </summary>
	public void ContinueGame(){
		CameraControllerGames.getInstance ().moveToMarker (4);
		GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().showProgress = true;
		StartCoroutine (WaitForStartContinueExercise (1.5f));
		StartCoroutine (WaitForStartContinueTime (1.5f));
		exerciseNowBonus=0;
	}

	IEnumerator WaitForStartContinueTime(float sec){
		yield return new WaitForSeconds(sec);
		ContinueGameTime ();
	}
	
	IEnumerator WaitForStartContinueExercise(float sec){
		yield return new WaitForSeconds(sec);	
		// Once the exercise counter reaches its total, no new question is spawned. Otherwise the
		// clock resumes and the next question follows 0.5 s later.
		if (exerciseNow == exercise) {
			startGame = true;
		} else {
			StartCoroutine (WaitForNextMoving (0.5f));
		}
		
	}	
	IEnumerator WaitForNextMoving(float sec){
		yield return new WaitForSeconds (sec);	
		ContinueGameTime ();
		NextMoving ();
	}
	public override void FailExercise (GameObject GEButton){
		// A wrong answer breaks the streak toward the bonus level.
		exerciseNowBonus = 0;
		if (GEShipHead == null) {
			Debug.Log ("NULL GEShipHead");
		}
		if (GEEffectFailAnswer == null) {
			Debug.Log ("NULL GEEffectFailAnswer");			
		}
		// The fail effect is parented to the wrong answer, so it moves with that object.
		GameObject GEEffectFailAnswerAux = Instantiate (GEEffectFailAnswer, GEButton.transform.position, Quaternion.identity) as GameObject;
		GEEffectFailAnswerAux.transform.parent = GEButton.transform;
		GEInstantiateHeartController.GetComponent<HeartsController> ().RemoveLive ();
		if (GEInstantiateHeartController.GetComponent<HeartsController> ().actualLives < 0) {			
		} else {	
			LeanTween.rotate(GEShip,new Vector3(0,0,8.58f),0.1f);
		}
		this.AudioManager.PlayFX ("Fail");

		// Shakes the ship between 8.58 and 354.46 degrees every 0.1 s, then settles it at 0 after
		// 0.6 s.
		LeanTween.rotate(GEShip,new Vector3(0,0,8.58f),0.1f);
		LeanTween.rotate(GEShip,new Vector3(0,0,354.46f),0.1f).setDelay(0.1f);
		LeanTween.rotate(GEShip,new Vector3(0,0,8.58f),0.1f).setDelay(0.2f);
		LeanTween.rotate(GEShip,new Vector3(0,0,354.46f),0.1f).setDelay(0.3f);
		LeanTween.rotate(GEShip,new Vector3(0,0,8.58f),0.1f).setDelay(0.4f);
		LeanTween.rotate(GEShip,new Vector3(0,0,354.46f),0.1f).setDelay(0.5f);
		LeanTween.rotate(GEShip,new Vector3(0,0,0),0.1f).setDelay(0.6f);
		base.FailExercise (GEButton);

	}
	/// <summary>
	/// Tears down everything this level created, including the audio, the UI instances, the
	/// answers, the snow and the level object. It restores the background sprite before the base
	/// cleanup.
	/// </summary>
	public override void ExitGame () {
		this.AudioManager.Destroy ();

		Destroy (GEInstantiateProgressBarTimerGame);
		Destroy (GEInstantiateHeartController);
		for (int i = 0; i < geAnswers.Length; i++) {
			Destroy (geAnswers [i]);
		}
		if (GEInstantiateEffectSnow != null) {
			Destroy (GEInstantiateEffectSnow);
		}
		Destroy (GEInstantiateLevelMatematicas5);

		GEBackground.GetComponent<SpriteRenderer>().sprite = backgroundold;
		base.ExitGame ();
	}
	/// <summary>
	/// Describes the question currently in play.
	/// </summary>
	public override String getPlayDescription() {
		return actualJugadaRespuestas [move].ToString ();
	}

	/// <summary>
	/// Greedy word wrap. Each word is added with a leading space, and when the line would pass
	/// lineLength it is flushed with a newline. Example with length 5: "a bb cc" builds " a
	/// bb\ncc", and the final Substring removes the leading space to give "a bb\ncc". Empty input
	/// returns an empty string.
	/// </summary>
	string ResolveTextSize(string input, int lineLength) {
		string[] split = input.Split(' ');
		string line = string.Empty;
		string word = string.Empty;
		foreach (String stringAux in split) {
			String temp = word + " " + stringAux;
			if (temp.Length > lineLength){
				line = line + word + "\n";
				word = stringAux;
			}else {
				word = temp;
			}
		}
		line = line + word;    	
		return line.Substring(1, line.Length - 1);
	}
}
