/*
 * Drives the same letter-catching round as the first-level controller, but takes its words from
 * JugadasLevel2Lengua1 and registers itself with the player through lvl2. Start builds the scene
 * objects and draws the first entry. Caught bubbles go through CatchWord, which either advances
 * wordPos or resets it. When a word is finished, NextMoving marks it used and draws an unused one,
 * and NextExercise clears the remaining bubbles. ExitGame destroys the instances Start created and
 * makes every entry drawable again.
 */
using UnityEngine;

public class Level2ControllerLengua1 : LevelController {
	
	public string description;	

	public GameObject player;
	public GameObject SpawnBurbujas;
	public GameObject SpawnEnemies;
	/// <summary>
	/// Position in the current palabra of the letter still to be caught; it is kept in step with
	/// the spawner's value and the displayed score.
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
		
		// The prefab reference is replaced by its instance here, and the same pattern follows for
		// each object below, so ExitGame destroys the live copies.
		moves = (GameObject)Instantiate(moves);
		
		player = (GameObject)Instantiate(player);
		player.GetComponent<PlayerControlLengua1>().level = this.gameObject;
		player.GetComponent<PlayerControlLengua1>().lvl2 = this;
		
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

		// The z offset from camera to timer bar gives ViewportToWorldPoint the depth at which the
		// interface strips are placed at the top and bottom centre of the view.
		float distance = (progressBarTimerGame.transform.position - Camera.main.transform.position).z;		

		fondoInterfazTop.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 1f, distance));
		fondoInterfazBot.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0f, distance));
		
		// Random.Range with int bounds excludes the upper bound, so move lies between 0 and
		// Count-1.
		move = Random.Range(0,JugadasLevel2Lengua1.moves.Count);
		
		
		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().values = JugadasLevel2Lengua1.moves[move].letras;
		palabra.GetComponent<ScoreLengua1>().word = JugadasLevel2Lengua1.moves[move].palabra;
		
		PuntuacionGameObject.transform.localScale = new Vector3(0.2657775f, 0.2657775f, 0);

		// Expects a scene object named _AudioManager; the keys registered below are the names
		// later passed to PlayFX.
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
		
		// Marks the completed entry; the loop below keeps redrawing while the drawn entry is
		// already marked.
		JugadasLevel2Lengua1.moves[move].usado = true;
		
		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().value = 0;
		
		move = Random.Range(0,JugadasLevel2Lengua1.moves.Count);
		
		if(JugadasLevel2Lengua1.moves[move].usado) {		
			while(JugadasLevel2Lengua1.moves[move].usado) {				
				move = Random.Range(0,JugadasLevel2Lengua1.moves.Count);
			}
		}
		
		palabra.GetComponent<ScoreLengua1>().word = JugadasLevel2Lengua1.moves[move].palabra;
		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().values = JugadasLevel2Lengua1.moves[move].letras;
		
		palabra.GetComponent<ScoreLengua1>().score = 0;
		
		NextExercise();
	}

	public override void CatchWord(GameObject word) {
		// The first character of the bubble's TextMesh must equal palabra[wordPos]; for palabra
		// "MAR" at wordPos 2 only a bubble starting with "R" counts as a hit.
		if (word.GetComponentInChildren<TextMesh>().text[0].Equals(JugadasLevel2Lengua1.moves[move].palabra[wordPos])) {
			RightPosition(word);
		} else {
			FailExercise(word);
		}
	}

	public override void RightPosition(GameObject word = null)
	{
		Instantiate(hitParticle, word.transform.position, Quaternion.identity);
		
		wordPos ++;
		
		SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().value ++;
		palabra.GetComponent<ScoreLengua1>().score ++;
		
		// After the last letter wordPos equals the word length (for example 3 for "MAR"), so
		// NextMoving starts the next word before the base hit handling runs.
		if (wordPos == JugadasLevel2Lengua1.moves[move].palabra.Length)
		{
			NextMoving();
		}
		
		base.RightPosition(word);
	}
	
	public override void FailExercise(GameObject word)
	{
		// Progress on the word starts again from its first letter, and one heart is removed
		// through the hearts controller.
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
		return JugadasLevel2Lengua1.moves[move].ToString();
	}
	
	public override bool NextExercise(bool addpoints = true)
	{		
		AudioManager.PlayFX("Hit");
		// Every Ball-tagged object is destroyed so no bubble from the previous word can still be
		// caught.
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
		
		// The flags live on the type-level moves list, so they are cleared here so that a later
		// session can draw every word again.
		for(int i = 0; i < JugadasLevel2Lengua1.moves.Count; ++i) {
			JugadasLevel2Lengua1.moves[i].usado = false;
		}

		base.ExitGame();
	}
}
