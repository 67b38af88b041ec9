/*
 * Runs one word-building level. Start spawns the player, bubble spawner, word display, walls,
 * timer bar and hearts, links them back to this controller, and draws a random entry from the move
 * list. The player reports each caught bubble through CatchWord, which compares its text with the
 * piece of the current word at wordPos. Right pieces build up the word score until the pieces make
 * the whole word, and then NextMoving marks that move used and loads another. A wrong piece resets
 * the word to its start and costs a life, and ExitGame tears everything down and clears the used
 * flags.
 */
using UnityEngine;

public class Level4ControllerLengua1 : LevelController
{
    public string description;
    public GameObject player;
    public GameObject SpawnBurbujas;
    public GameObject SpawnEnemies;
    /// <summary>
    /// Index into the current move's letras of the next piece the player must catch; it goes back
    /// to 0 on a new word or a failure.
    /// </summary>
    public int wordPos;
    public GameObject palabra;
    public GameObject WallController;
    public int timeToDestroyBall;
    public GameObject progressBarTimerGame;
    public bool hasHitPosition;
    public GameObject hitParticle;
    public GameObject failParticle;
    protected int rightPositionBall;
    public AudioClip putBallSound;
    public GameObject moves;
    GameObject fondoInterfazTop;
    GameObject fondoInterfazBot;
    public AudioManager AudioManager;
    public AudioClip hitSound;
    public AudioClip failSound;
    public AudioClip gameMusic;
    public AudioClip collisionSound;
    public AudioClip explosionSound;
    public AudioClip flyingToggleSound;
    public AudioClip jumpSound;
    public GameObject GEHeartController;
    private GameObject GEInstantiateHeartController;

	// Use this for initialization
	public override void Start () {
		base.Start ();
        startGame = true;

        // Each prefab field is overwritten with its spawned instance, so later GetComponent and
        // Destroy calls act on the live objects rather than the prefabs.
        moves = (GameObject)Object.Instantiate(moves); ;

        player = (GameObject)Object.Instantiate(player);
        player.GetComponent<PlayerControlLengua1>().level = this.gameObject;
        player.GetComponent<PlayerControlLengua1>().lvl4 = this;

        palabra = (GameObject)Object.Instantiate(palabra);
        SpawnBurbujas = (GameObject)Object.Instantiate(SpawnBurbujas);
        SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().timeToDestroyBall = timeToDestroyBall;
        SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().level = this.gameObject;
        SpawnEnemies = (GameObject)Object.Instantiate(SpawnEnemies);
        WallController = (GameObject)Object.Instantiate(WallController);

        progressBarTimerGame = (GameObject)Object.Instantiate(progressBarTimerGame);
        progressBarTimerGame.GetComponent<ProgressBarTimerGameControllerLengua1>().Level = this.gameObject;

        GEInstantiateHeartController = (GameObject)Object.Instantiate(GEHeartController);
        GEInstantiateHeartController.transform.parent = this.gameObject.transform;
        GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;

        fondoInterfazBot = GameObject.Find("InterfazBot");
        fondoInterfazTop = GameObject.Find("InterfazTop");

        // Depth of the timer bar in front of the camera, so both interface strips are placed on
        // the same plane as the bar, at the top (viewport y 1) and bottom (y 0) edges.
        float distance = (progressBarTimerGame.transform.position - Camera.main.transform.position).z;

        fondoInterfazTop.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 1.0f, (float)distance));
        fondoInterfazBot.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.0f, (float)distance));

        // Random.Range with int bounds excludes the upper bound, so move is always a valid index
        // into the list.
        move = Random.Range(0 ,JugadasLevel4Lengua1.moves.Count);
        SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().values = JugadasLevel4Lengua1.moves[move].letras;
        palabra.GetComponent<ScoreLengua1>().word = JugadasLevel4Lengua1.moves[move].palabra;
        PuntuacionGameObject.transform.localScale = new Vector3(0.2657775f, 0.2657775f, 0f);

        // The names registered here are the keys later passed to PlayFX and SetToggle, both in
        // this controller and in the player.
        AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
        AudioManager.AddFX("Fail", failSound, 1.0f);
        AudioManager.AddFX("Hit", hitSound, 1.0f);
        AudioManager.AddFX("ColisionBicho", collisionSound, 0.5f);
        AudioManager.AddFX("Explosion", explosionSound, 1.0f);
        AudioManager.AddToggle("Propulsar", flyingToggleSound, 1.0f);
        AudioManager.AddFX("SaltoEnemigo", jumpSound, 0.3f);

        AudioManager.AddMusica(gameMusic);
        AudioManager.PlayMusica();
    }


    /// <summary>
    /// Starts a new word: it resets progress, marks the finished move used so the draw loop skips
    /// it, loads the new word and pieces into the display and spawner, and clears old bubbles
    /// through NextExercise.
    /// </summary>
    void NextMoving()
    {
        wordPos = 0;
        JugadasLevel4Lengua1.moves[move].usado = true;
        SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().value = 0;
        move = Random.Range(0, JugadasLevel4Lengua1.moves.Count);
        if (JugadasLevel4Lengua1.moves[move].usado) // Comprueba si el movimiento es usado
        {
            while (JugadasLevel4Lengua1.moves[move].usado) // Si es usado comprueba mientras no encuentre un movimiento que sea igual a falso
            {
                move = Random.Range(0, JugadasLevel4Lengua1.moves.Count);
            }
        }
        palabra.GetComponent<ScoreLengua1>().word = JugadasLevel4Lengua1.moves[move].palabra;
        SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().values = JugadasLevel4Lengua1.moves[move].letras;
        palabra.GetComponent<ScoreLengua1>().score = 0;
        NextExercise();

    }

    public override void CatchWord(GameObject word)
    {
        // The bubble text must equal exactly the piece expected at wordPos; any other piece counts
        // as a failure.
        if (word.GetComponentInChildren<TextMesh>().text.Equals(JugadasLevel4Lengua1.moves[move].letras[this.wordPos]))
        {
            RightPosition(word);
        }
        else
        {
            FailExercise(word);
        }
    }

    public override void RightPosition(GameObject word = null)
    {
        Object.Instantiate(hitParticle, word.transform.position, Quaternion.identity);
        SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().value++;

        // Aumenta la variable de score segun el numero de letras que tenga la posicion de la palabra.
        palabra.GetComponent<ScoreLengua1>().score += JugadasLevel4Lengua1.moves[move].letras[wordPos].Length;
        this.wordPos++;
        // The word is complete once the summed piece lengths equal its length. For pieces "ca" and
        // "sa" of "casa", the first catch gives score 2 and adds 3*scalefactorBonus points; the
        // second reaches 4 and moves on to a new word.
        if (palabra.GetComponent<ScoreLengua1>().score == JugadasLevel4Lengua1.moves[move].palabra.Length)
        {
            NextMoving();
        }
        else
        {
            score += 3*scalefactorBonus;
        }

        // This base call runs after NextMoving may already have replaced the move and reset the
        // word score.
        base.RightPosition(word);
    }


    public override void FailExercise(GameObject word)
    {
        // Progress on the word is wiped, so the player must catch its pieces again from the first
        // one.
        wordPos = 0;
        SpawnBurbujas.GetComponent<BackgroundPropSpawnerLengua1>().value = 0;
        palabra.GetComponent<ScoreLengua1>().score = 0;
        GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLive();
        base.FailExercise(word);
        Object.Instantiate(failParticle, word.transform.position, Quaternion.identity);
        AudioManager.PlayFX("Explosion");
        // Starts the player's two-second fall, during which GetWord ignores bubbles.
        player.GetComponent<PlayerControlLengua1>().FailMove();
    }

    public override string getPlayDescription()
    {
        return JugadasLevel4Lengua1.moves[move].ToString();
    }

    public override bool NextExercise(bool addpoints = true)
    {
        AudioManager.PlayFX("Hit");

        // Every object tagged "Ball" is removed, so bubbles carrying pieces of the previous word
        // disappear.
        GameObject[] balls = GameObject.FindGameObjectsWithTag("Ball");
        foreach (GameObject ball in balls)
        {
            Destroy(ball);
        }
        base.NextExercise();

        return false;
    }

    public override void ExitGame()
    {
        AudioManager.Destroy();
        Destroy(GEInstantiateHeartController);
        // Unity defers Destroy to the end of the frame, so the rest of this method still runs
        // after the controller's own object is queued for removal.
        Destroy(this.gameObject);
        Destroy(moves);
        Destroy(SpawnBurbujas);
        Destroy(SpawnEnemies);
        Destroy(palabra);
        Destroy(progressBarTimerGame);
       
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
        foreach (GameObject enemy in enemies)
        {
            Destroy(enemy);
        }
        GameObject[] balls = GameObject.FindGameObjectsWithTag("Ball");
        foreach (GameObject ball in balls)
        {
            Destroy(ball);
        }

        WallController.GetComponent<WallControllerLengua1>().SelfDestroy();
        player.GetComponent<PlayerControlLengua1>().SelfDestroy();

        // The move list is reached through the type, not this instance, so its used flags outlive
        // this controller; clearing them lets the next session draw from every move.
        for (int i = 0; i < JugadasLevel4Lengua1.moves.Count; i++)
        {
            JugadasLevel4Lengua1.moves[i].usado = false;
        }

        base.ExitGame();
    }
}
