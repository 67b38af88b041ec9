/*
 * Runs a syllable-catching round using JugadasLevel3Lengua1 entries, each with a palabra, its
 * silabas and an ayuda hint. Start and NextMoving set up a word the same way. The first syllable
 * is revealed, the remaining characters are shown as dashes, the hint is displayed, and wordPos
 * then points at the second syllable. CatchWord compares a bubble's whole text with the expected
 * syllable. RightPosition adds that syllable's length to the revealed-character count and moves on
 * to a new word once the count reaches the word length. A miss returns to the state just after the
 * first syllable. ExitGame also destroys the hint object.
 */
using UnityEngine;

public class Level3ControllerLengua1 : LevelController {
	
	public string description;	

	public GameObject player;
	public GameObject SpawnBurbujas;
	public GameObject SpawnEnemies;
	/// <summary>
	/// Index into silabas of the syllable still to be caught; after setup and after every miss it
	/// is 1, because syllable 0 is already shown.
	/// </summary>
	public int wordPos = 0;
	public GameObject palabra;
	public GameObject WallController;
	public int timeToDestroyBall;
	public GameObject progressBarTimerGame;
	public bool hasHitPosition = false;
	public GameObject hitParticle;
	public GameObject failParticle;
	protected int rightPositionBall = 0;
	
	public AudioClip putBallSound;

	public GameObject moves;

	GameObject fondoInterfazTop;

	GameObject fondoInterfazBot;

	/// <summary>
	/// Prefab for the hint text; Start replaces it with the live instance and places it near the
	/// top of the view.
	/// </summary>
	public GameObject ayuda;


	public AudioManager AudioManager;
	public AudioClip hitSound;
	public AudioClip failSound;
	public AudioClip gameMusic;
	public AudioClip collisionSound;
	public AudioClip explosionSound;
	public AudioClip flyingToggleSound;
	public AudioClip jumpSound;
	
	public GameObject GEHeartController;
	GameObject GEInstantiateHeartController;
	
	// Use this for initialization
	override public void Start ()
	{	
		base.Start();
		startGame = true;
		
		moves = (GameObject)Instantiate(moves);
		
		player = (GameObject)Instantiate(player);
		player.GetComponent<PlayerControlLengua1>().level = this.gameObject;
		player.GetComponent<PlayerControlLengua1>().lvl3 = this;
		
		palabra = (GameObject)Instantiate(palabra);
		
		SpawnBurbujas = (GameObject)Instantiate(SpawnBurbujas);
		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().timeToDestroyBall = timeToDestroyBall;
		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().level = this.gameObject;
		
		SpawnEnemies = (GameObject)Instantiate(SpawnEnemies);
		
		WallController = (GameObject)Instantiate(WallController);
		
		progressBarTimerGame = (GameObject)Instantiate(progressBarTimerGame);
		progressBarTimerGame.GetComponent<ProgressBarTimerGameControllerLengua1>().Level = this.gameObject;
		
		
		GEInstantiateHeartController = (GameObject)Instantiate(GEHeartController);
		GEInstantiateHeartController.transform.parent = this.gameObject.transform;
		GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;
		
		fondoInterfazBot = GameObject.Find("InterfazBot");
		fondoInterfazTop = GameObject.Find("InterfazTop");
		
		float distance = (progressBarTimerGame.transform.position - Camera.main.transform.position).z;		
		
		fondoInterfazTop.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 1f, distance));
		fondoInterfazBot.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0f, distance));
		
		ayuda = (GameObject)Instantiate(ayuda);

		move = Random.Range(0,JugadasLevel3Lengua1.moves.Count);
		wordPos = 0;

		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().values = JugadasLevel3Lengua1.moves[move].silabas;
		// The spawner's value starts at 1 rather than 0 because the first syllable is already
		// revealed, and it then advances with wordPos.
		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().value = 1;

		string palabraguiones = string.Empty;

		// Builds the masked word: with palabra "CASA" and silabas ["CA","SA"], Substring(0, 2)
		// gives "CA", and the loop adds a dash for indexes 2 and 3, giving "CA--".
		palabraguiones = JugadasLevel3Lengua1.moves[move].palabra.Substring(0, JugadasLevel3Lengua1.moves[move].silabas[wordPos].Length);
		for (int i = JugadasLevel3Lengua1.moves[move].silabas[wordPos].Length; i < JugadasLevel3Lengua1.moves[move].palabra.Length; i++) {
			palabraguiones += "-";
		}
	

		palabra.GetComponent<ScoreLengua1>().word = palabraguiones;
		// Score here counts revealed characters and starts at the first syllable's length, 2 in
		// the "CASA" example.
		palabra.GetComponent<ScoreLengua1>().score = JugadasLevel3Lengua1.moves[move].silabas[wordPos].Length;

		ayuda.GetComponent<TextMesh>().text = JugadasLevel3Lengua1.moves[move].ayuda;

		wordPos = 1;

		float distance2 = (ayuda.transform.position - Camera.main.transform.position).z;		
		
		// Reuses the hint's own depth from the camera and centres it horizontally at viewport
		// height 0.9.
		ayuda.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.9f, distance2));

		PuntuacionGameObject.transform.localScale = new Vector3(0.2657775f, 0.2657775f, 0);

		AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
		
		AudioManager.AddFX("Fail", failSound, 1f);
		AudioManager.AddFX("Hit", hitSound, 1f);
		AudioManager.AddFX("ColisionBicho", collisionSound, 0.5f);
		AudioManager.AddFX("Explosion", explosionSound, 1);
		AudioManager.AddToggle("Propulsar", flyingToggleSound, 1);
		AudioManager.AddFX("SaltoEnemigo", jumpSound, 0.3f);	
		AudioManager.AddMusica(gameMusic);
		AudioManager.PlayMusica();
	}
	
	void NextMoving() {
		
		JugadasLevel3Lengua1.moves[move].usado = true;
		
		// The just-finished entry is already flagged, so redrawing continues until an unflagged
		// entry comes up; the setup after it repeats what Start does for the first word.
		move = Random.Range (0, JugadasLevel3Lengua1.moves.Count);

		if (JugadasLevel3Lengua1.moves [move].usado) {		
						while (JugadasLevel3Lengua1.moves [move].usado) {				
								move = Random.Range (0, JugadasLevel3Lengua1.moves.Count);
						}
				}

		wordPos=0;
		
		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().values = JugadasLevel3Lengua1.moves[move].silabas;
		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().value = 1;

		string palabraguiones = string.Empty;
		
		palabraguiones = JugadasLevel3Lengua1.moves[move].palabra.Substring(0, JugadasLevel3Lengua1.moves[move].silabas[wordPos].Length);
		for (int i = JugadasLevel3Lengua1.moves[move].silabas[wordPos].Length; i < JugadasLevel3Lengua1.moves[move].palabra.Length; i++) {
			palabraguiones += "-";
		}
		
		palabra.GetComponent<ScoreLengua1>().word = palabraguiones;
		palabra.GetComponent<ScoreLengua1>().score = JugadasLevel3Lengua1.moves[move].silabas[wordPos].Length;
		
		ayuda.GetComponent<TextMesh>().text = JugadasLevel3Lengua1.moves[move].ayuda;

		wordPos = 1;

		NextExercise();
	}

	
	public override void CatchWord(GameObject word) {
		// The whole bubble text must equal the expected syllable, unlike the single-letter check
		// in the letter levels.
		if (word.GetComponentInChildren<TextMesh>().text.Equals(JugadasLevel3Lengua1.moves[move].silabas[wordPos])) {
			RightPosition(word);
		} else {
			FailExercise(word);
		}
	}
	
	public override void RightPosition(GameObject word = null)
	{
		Instantiate(hitParticle, word.transform.position, Quaternion.identity);

		base.RightPosition(word);

		// Adds the length of the caught syllable before wordPos advances, so the syllable that was
		// just matched is the one counted.
		palabra.GetComponent<ScoreLengua1>().score += JugadasLevel3Lengua1.moves[move].silabas[wordPos].Length;

		wordPos ++;
		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().value ++;

		// Completion is decided by character count: for "PELOTA", catching "LO" raises the score
		// from 2 to 4, which is short of 6, so the bonus branch runs; catching "TA" then reaches 6
		// and a new word is drawn.
		if (JugadasLevel3Lengua1.moves[move].palabra.Length == palabra.GetComponent<ScoreLengua1>().score) {
			NextMoving();		
		} else {
			// Adds 3 times scalefactorBonus to score for each syllable that does not complete the
			// word.
			score += 3 * scalefactorBonus;
		}

	}
	
	public override void FailExercise(GameObject word)
	{
		// wordPos is briefly 0 so that silabas[wordPos] reads the first syllable's length; it is
		// then set back to 1 so the next expected syllable is the second one.
		wordPos = 0;
		
		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().value = 1;

		palabra.GetComponent<ScoreLengua1>().score = JugadasLevel3Lengua1.moves[move].silabas[wordPos].Length;
		
		AudioManager.PlayFX("Explosion");

		wordPos = 1;

		GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLive();
		
		base.FailExercise(word);
		Instantiate(failParticle, word.transform.position, Quaternion.identity);
		player.GetComponent<PlayerControlLengua1>().FailMove();
	}
	
	public override bool NextExercise(bool addpoints = true)
	{		
		// Plays Hit and removes every Ball-tagged bubble; the base call always passes true, and
		// this override always returns false.
		AudioManager.PlayFX("Hit");
		GameObject[] balls = GameObject.FindGameObjectsWithTag("Ball");
		foreach (GameObject ball in balls) {
			Destroy(ball);
		}
		
		base.NextExercise(true);
		
		return false;
	}
	
	public override void ExitGame() {
		
		
		Destroy(GEInstantiateHeartController);
		AudioManager.Destroy();

		Destroy(this.gameObject);
		Destroy(moves);
		Destroy(SpawnBurbujas);
		Destroy(SpawnEnemies);
		Destroy(palabra);
		Destroy(progressBarTimerGame);			
		
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy"); 
		foreach(GameObject enemy in enemies) {
			Destroy(enemy);
		}
		
		GameObject[] balls = GameObject.FindGameObjectsWithTag("Ball"); 
		foreach(GameObject ball in balls) {
			Destroy(ball);
		}
		
		WallController.GetComponent<WallControllerLengua1>().SelfDestroy();
		player.GetComponent<PlayerControlLengua1>().SelfDestroy();

		// The hint object exists only in this level, so it is destroyed here along with the
		// objects shared with the other levels.
		Destroy(ayuda);
		
		// The usado flags sit on the type-level list and would otherwise survive into the next
		// session.
		for(int i = 0; i < JugadasLevel3Lengua1.moves.Count; ++i) {
			JugadasLevel3Lengua1.moves[i].usado = false;
		}
		
		base.ExitGame();
	}

	public override string getPlayDescription()
	{
		return JugadasLevel3Lengua1.moves[move].ToString();
	}
}
