/*
 * Runs a letter-catching round. Start replaces each prefab field with a live instance, links the
 * player, spawner, timer bar and hearts back to this controller, and draws a random
 * JugadasLevel1Lengua1 entry. That entry's letras go to the bubble spawner and its palabra goes to
 * the score display. CatchWord sends each caught bubble either to RightPosition, which advances
 * through the word and calls NextMoving at its end, or to FailExercise, which resets progress and
 * removes a heart. ExitGame destroys what Start created and clears the usado flags on every entry.
 */
using UnityEngine;

public class Level1ControllerLengua1 : LevelController {

	public string description;

	public GameObject player;
	public GameObject SpawnBurbujas;
	public GameObject SpawnEnemies;
	/// <summary>
	/// Index into the current palabra of the letter the next caught bubble must match; it returns
	/// to 0 on a miss and whenever a new word is drawn.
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

	public GameObject moves;


	GameObject fondoInterfazTop ;
	GameObject fondoInterfazBot ;
	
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

		// From here on each of these fields holds the scene instance rather than the prefab, and
		// these are the objects ExitGame destroys.
		moves = (GameObject)Instantiate(moves);

		player = (GameObject)Instantiate(player);
		player.GetComponent<PlayerControlLengua1>().level = this.gameObject;
		player.GetComponent<PlayerControlLengua1>().lvl1 = this;

		palabra = (GameObject)Instantiate(palabra);

		SpawnBurbujas = (GameObject)Instantiate(SpawnBurbujas);
		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().timeToDestroyBall = timeToDestroyBall;
		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().level = this.gameObject;

		SpawnEnemies = (GameObject)Instantiate(SpawnEnemies);

		WallController = (GameObject)Instantiate(WallController);

		progressBarTimerGame = (GameObject)Instantiate(progressBarTimerGame);
		progressBarTimerGame.GetComponent<ProgressBarTimerGameControllerLengua1>().Level = this.gameObject;
	
		fondoInterfazBot = GameObject.Find("InterfazBot");
		fondoInterfazTop = GameObject.Find("InterfazTop");


		GEInstantiateHeartController = (GameObject)Instantiate(GEHeartController);
		GEInstantiateHeartController.transform.parent = this.gameObject.transform;
		GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;


		// Depth from the camera to the timer bar, reused so both interface strips share that
		// plane, centred horizontally at viewport y 1 (top edge) and y 0 (bottom edge).
		float distance = (progressBarTimerGame.transform.position - Camera.main.transform.position).z;	
		
		fondoInterfazTop.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 1f, distance));
		fondoInterfazBot.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0f, distance));

		move = Random.Range(0,JugadasLevel1Lengua1.moves.Count);


		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().values = JugadasLevel1Lengua1.moves[move].letras;
		palabra.GetComponent<ScoreLengua1>().word = JugadasLevel1Lengua1.moves[move].palabra;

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
		wordPos=0;

		// Flags the finished entry so the draw below skips it; the flags persist on the shared
		// list until ExitGame clears them.
		JugadasLevel1Lengua1.moves[move].usado = true;

		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().value = 0;
		
		move = Random.Range(0,JugadasLevel1Lengua1.moves.Count);

		// Keeps redrawing until it lands on an entry whose usado flag is false.
		if(JugadasLevel1Lengua1.moves[move].usado) {		
			while(JugadasLevel1Lengua1.moves[move].usado) {				
				move = Random.Range(0,JugadasLevel1Lengua1.moves.Count);
			}
		}

		palabra.GetComponent<ScoreLengua1>().word = JugadasLevel1Lengua1.moves[move].palabra;
		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().values = JugadasLevel1Lengua1.moves[move].letras;

		palabra.GetComponent<ScoreLengua1>().score = 0;
	
		NextExercise();
	}

	public override void CatchWord(GameObject word) {
		// Only the first character of the bubble's text is compared; with palabra "SOL" and
		// wordPos 1, a bubble reading "O" goes to RightPosition and any other letter to
		// FailExercise.
		if (word.GetComponentInChildren<TextMesh>().text[0].Equals(JugadasLevel1Lengua1.moves[move].palabra[wordPos])) {
			RightPosition(word);
		} else {
			FailExercise(word);
		}
	}

	public override void RightPosition(GameObject word = null)
	{
		Instantiate(hitParticle, word.transform.position, Quaternion.identity);

		// The letter index, spawner value and displayed score move together; in a three-letter
		// word the third hit makes wordPos 3, equal to Length, so NextMoving resets them and draws
		// a new word before base.RightPosition runs.
		wordPos ++;

		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().value ++;
		palabra.GetComponent<ScoreLengua1>().score ++;

		if (wordPos == JugadasLevel1Lengua1.moves[move].palabra.Length)
		{
			NextMoving();
		}
		
		base.RightPosition(word);
	}

	public override void FailExercise(GameObject word)
	{
		// A miss discards all progress on the current word while keeping the same word active.
		wordPos = 0;

		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().value = 0;

		palabra.GetComponent<ScoreLengua1>().score = 0;

		GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLive();

		AudioManager.PlayFX("Explosion");

		base.FailExercise(word);
		Instantiate(failParticle, word.transform.position, Quaternion.identity);
		player.GetComponent<PlayerControlLengua1>().FailMove();
	}

	public override string getPlayDescription()
	{
		return JugadasLevel1Lengua1.moves[move].ToString();
	}

	public override bool NextExercise(bool addpoints = true)
	{
		// Clears every Ball-tagged object so the old word's bubbles vanish; the base is always
		// called with true, whatever addpoints holds, and this override always returns false.
		AudioManager.PlayFX("Hit");

		GameObject[] balls = GameObject.FindGameObjectsWithTag("Ball");
		foreach (GameObject ball in balls) {
			Destroy(ball);
		}

		base.NextExercise(true);

		return false;
	}

	public override void ExitGame() {
		
		AudioManager.Destroy();

		Destroy(GEInstantiateHeartController);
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

		// moves is reached through the type name, so its flags outlive this controller; clearing
		// them lets the next session draw every word again.
		for(int i = 0; i < JugadasLevel1Lengua1.moves.Count; ++i) {
			JugadasLevel1Lengua1.moves[i].usado = false;
		}

		base.ExitGame();
	}
}
