using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Random = UnityEngine.Random;

/// <summary>
/// Level controller of "Bit Potencias": the ship stays at the left and jumps and shoots from its two
/// buttons while asteroids, enemies, stars and columns of answer bubbles scroll in from the right.
/// Jumping into the bubble that answers the question scores; a wrong bubble, an asteroid or an enemy
/// costs a heart; a star slows or speeds everything up for a while, or gives a life.
/// </summary>
public class LevelControllerMatematicas6 : LevelController {
	private JugadasLevelMatematicas6 jugadasLevel;
	private List<JugadaRespuestasMatematicas6> actualJugadaRespuestas = new List<JugadaRespuestasMatematicas6>();

	//Velocidades
	public float speed = 1f;
	public float maxSpeed = 5f;
	public float minSpeed = 0.5f;
	public bool fastmoment;
	public bool slowmoment;
	public bool effectNow;
	public float timeEffect = 5f;
	public bool canStarRespawn = true;

	//Objetos que se desplazan hacia la izquierda
	public List<GameObject> SpaceObject = new List<GameObject>();
	public GameObject GENave;
	public GameObject Nave;
	public GameObject GEAsteroid;
	public GameObject GEEnemy;
	public GameObject GEBubble;
	public GameObject GEStar;
	public GameObject block;
	public float minTimeInstantiate = 2f;
	public float maxTimeInstantiate = 4f;
	/// <summary>
	/// Seconds between two objects leaving the right edge, so that a column of bubbles never comes
	/// out on top of an asteroid or an enemy.
	/// </summary>
	public float timeBetweenObjects = 2.5f;
	private float timeLastObject = -99f;
	private GameObject GEInstantiateStar;

	//Bordes, pregunta, barra y corazones
	public GameObject GEColliderTop;
	public GameObject GEColliderBottom;
	public GameObject GENotificador;
	private GameObject GEInstantiateNotificador;
	public GameObject progressBarTimerGame;
	private GameObject GEInstantiateProgressBarTimerGame;
	public GameObject GEHeartController;
	public GameObject GEInstantiateHeartController;

	//Efectos
	public GameObject ChispasGolpe;
	public GameObject ParticulasGolpe;
	public GameObject hitParticle;
	public GameObject failParticle;

	//Sonidos
	public AudioManager audioManager;
	public AudioClip impactoMeteoritoSound;
	public AudioClip explosionBurbujaSound;
	public AudioClip explosionSound;
	public AudioClip hitSound;
	public AudioClip failSound;
	public AudioClip gameMusic;

	private float distance;
	private bool preguntaActiva;
	private GameObject botonPulsado;

	public override void Start () {
		base.Start ();
		JugadasLevelMatematicas6.getInstance ().ResetJugadasLevel ();
		jugadasLevel = JugadasLevelMatematicas6.getInstance ();
		if (level == 1) actualJugadaRespuestas = jugadasLevel.LevelMoves1;
		if (level == 2) actualJugadaRespuestas = jugadasLevel.LevelMoves2;
		if (level == 3) actualJugadaRespuestas = jugadasLevel.LevelMoves3;
		if (level == 4) actualJugadaRespuestas = jugadasLevel.LevelMoves4;

		GEInstantiateProgressBarTimerGame = (GameObject)Instantiate (progressBarTimerGame);
		GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameControllerMatematicas6> ().Level = gameObject;
		GEInstantiateHeartController = (GameObject)Instantiate (GEHeartController);
		GEInstantiateHeartController.transform.parent = gameObject.transform;
		GEInstantiateHeartController.GetComponent<HeartsController> ().levelcontroller = this;
		PuntuacionGameObject.transform.localScale = new Vector3 (0.2657775f, 0.2657775f, 0);

		GameObject fondo = GameObject.Find ("fondo_level");
		distance = (fondo.transform.position - Camera.main.transform.position).z;
		// Everything scrolls to the block's x, just past the left edge, where the block removes it.
		block.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (-0.15f, 0.5f, distance));
		InstantiateChild (GEColliderTop, 0.85f).GetComponent<ScrollControllerMatematicas6> ().level = this;
		InstantiateChild (GEColliderBottom, 0.02f).GetComponent<ScrollControllerMatematicas6> ().level = this;
		GEInstantiateNotificador = InstantiateChild (GENotificador, 0.5f);
		// The ship places itself and creates its jump and shoot buttons in its Start.
		Nave = (GameObject)Instantiate (GENave);
		Nave.name = "NaveMatematicas6";
		Nave.transform.parent = gameObject.transform;
		Nave.GetComponent<NaveControllerMatematicas6> ().level = this;

		audioManager = GameObject.Find ("_AudioManager").GetComponent<AudioManager> ();
		audioManager.AddFX ("ImpactoMeteorito", impactoMeteoritoSound, 1f);
		audioManager.AddFX ("ExplosionBurbuja", explosionBurbujaSound, 1f);
		audioManager.AddFX ("Explosion", explosionSound, 1f);
		audioManager.AddFX ("Hit", hitSound, 1f);
		audioManager.AddFX ("Fail", failSound, 1f);
		audioManager.AddMusica (gameMusic);
		audioManager.PlayMusica ();

		move = Random.Range (0, actualJugadaRespuestas.Count);
		StartCoroutine (WaitForStartSecuencialSpeak (0.5f));
		StartCoroutine (WaitForSpaceObject (Random.Range (minTimeInstantiate, maxTimeInstantiate)));
	}

	private IEnumerator WaitForStartSecuencialSpeak (float sec) {
		yield return new WaitForSeconds (sec);
		startGame = true;
		SetQuestion ();
	}

	public override void Update () {
		if (!waitToFinish) {
			base.Update ();
		}
		ControlBotones ();
		// A new column of answers comes out whenever the last one is gone without the right answer.
		if (preguntaActiva && !waitToFinish && !finished && Time.time - timeLastObject > timeBetweenObjects
			&& !SpaceObject.Exists (o => o != null && o.GetComponent<BubbleControllerMatematicas6> () != null)) {
			SetAnswers (actualJugadaRespuestas [move]);
		}
	}

	/// <summary>
	/// A press on "JumpButton" or "ShootButton" jumps or shoots; its release lets the button go.
	/// </summary>
	private void ControlBotones () {
		if (Input.GetMouseButtonDown (0)) {
			Collider2D toque = Physics2D.OverlapPoint (Camera.main.ScreenToWorldPoint (Input.mousePosition));
			if (toque != null && toque.name.Equals ("JumpButton")) {
				botonPulsado = toque.gameObject;
				botonPulsado.GetComponent<JumpControllerMatematicas6> ().Jumping ();
			} else if (toque != null && toque.name.Equals ("ShootButton")) {
				botonPulsado = toque.gameObject;
				botonPulsado.GetComponent<ShootControllerMatematicas6> ().Shooting ();
			}
		}
		if (Input.GetMouseButtonUp (0) && botonPulsado != null) {
			botonPulsado.SendMessage ("SoltarBoton");
			botonPulsado = null;
		}
	}

	private GameObject InstantiateChild (GameObject prefab, float y) {
		GameObject go = (GameObject)Instantiate (prefab, Camera.main.ViewportToWorldPoint (new Vector3 (0.5f, y, distance)), Quaternion.identity);
		go.transform.parent = gameObject.transform;
		return go;
	}

	/// <summary>
	/// An object that comes in from the right edge at the given height (viewport) and scrolls to the
	/// block.
	/// </summary>
	private GameObject InstantiateSpaceObject (GameObject prefab, float y) {
		GameObject go = (GameObject)Instantiate (prefab, Camera.main.ViewportToWorldPoint (new Vector3 (1.1f, y, distance)), Quaternion.identity);
		go.transform.parent = gameObject.transform;
		go.GetComponent<SpeedControllerMatematicas6> ().level = this;
		go.GetComponent<SpeedControllerMatematicas6> ().block = block;
		SpaceObject.Add (go);
		timeLastObject = Time.time;
		return go;
	}

	/// <summary>
	/// One bubble an answer, in a column between the bottom and top borders, in random order.
	/// </summary>
	private void SetAnswers (JugadaRespuestasMatematicas6 jugada) {
		List<string> respuestas = new List<string> (jugada.otrasRespuestas);
		respuestas.Add (jugada.respuestacorrecta);
		int total = respuestas.Count;
		for (int i = 0; i < total; i++) {
			int activa = Random.Range (0, respuestas.Count);
			GameObject bubble = InstantiateSpaceObject (GEBubble, 0.14f + (i + 0.5f) * 0.64f / total);
			bubble.GetComponent<BubbleControllerMatematicas6> ().level = this;
			bubble.GetComponent<BubbleControllerMatematicas6> ().value = respuestas [activa];
			respuestas.RemoveAt (activa);
		}
	}

	/// <summary>
	/// Every few seconds an asteroid, from level 2 on sometimes an enemy, and now and then a star
	/// while none is out.
	/// </summary>
	private IEnumerator WaitForSpaceObject (float sec) {
		yield return new WaitForSeconds (sec);
		if (GEInstantiateStar == null) {
			canStarRespawn = true;
		}
		if (!waitToFinish && !finished && Time.time - timeLastObject > timeBetweenObjects) {
			float y = Random.Range (0.15f, 0.72f);
			if (canStarRespawn && Random.Range (0, 4) == 0) {
				canStarRespawn = false;
				GEInstantiateStar = InstantiateSpaceObject (GEStar, y);
				GEInstantiateStar.GetComponent<StarControllerMatematicas6> ().level = this;
			} else if (level > 1 && Random.Range (0, 2) == 0) {
				InstantiateSpaceObject (GEEnemy, y).GetComponent<EnemyControllerMatematicas6> ().level = this;
			} else {
				InstantiateSpaceObject (GEAsteroid, y).GetComponentInChildren<AsteroidControllerMatematicas6> ().level = this;
			}
		}
		StartCoroutine (WaitForSpaceObject (Random.Range (minTimeInstantiate, maxTimeInstantiate)));
	}

	/// <summary>
	/// Called by the ship when it touches a bubble: true when the bubble's value answers the question.
	/// </summary>
	public bool TakeBubble (string value) {
		if (!preguntaActiva || waitToFinish) {
			return false;
		}
		if (value.Equals (actualJugadaRespuestas [move].respuestacorrecta)) {
			preguntaActiva = false;
			audioManager.PlayFX ("Hit");
			RightPosition ();
			NextExercise (true);
			PauseGameTime ();
			StartCoroutine (WaitForStartContinueExercise (1.5f));
			return true;
		}
		FailExercise (null);
		return false;
	}

	public void DestruyeBurbujas () {
		foreach (GameObject spaceObject in SpaceObject.ToArray ()) {
			if (spaceObject != null && spaceObject.GetComponent<BubbleControllerMatematicas6> () != null) {
				spaceObject.GetComponent<BubbleControllerMatematicas6> ().Die ();
			}
		}
	}

	public override void FailExercise (GameObject GEObject = null) {
		if (waitToFinish) {
			return;
		}
		audioManager.PlayFX ("Fail");
		GEInstantiateHeartController.GetComponent<HeartsController> ().RemoveLive ();
		base.FailExercise (GEObject);
	}

	private IEnumerator WaitForStartContinueExercise (float sec) {
		yield return new WaitForSeconds (sec);
		if (exerciseNow == exercise) {
			startGame = true;
		} else {
			ContinueGameTime ();
			NextMoving ();
		}
	}

	private void NextMoving () {
		actualJugadaRespuestas.RemoveAt (move);
		move = Random.Range (0, actualJugadaRespuestas.Count);
		SetQuestion ();
	}

	private void SetQuestion () {
		GEInstantiateNotificador.GetComponent<NotificadorControllerMatematicas6> ().ChangeText (actualJugadaRespuestas [move].pregunta);
		preguntaActiva = true;
	}

	#region Estrellas
	public void SlowSpeed () {
		effectNow = true;
		slowmoment = true;
		SetVelocity (4);
		StartCoroutine (WaitForEndEffect (timeEffect));
	}

	public void AumentedSpeed () {
		effectNow = true;
		fastmoment = true;
		SetVelocity (3);
		StartCoroutine (WaitForEndEffect (timeEffect));
	}

	public void GetLife () {
		GEInstantiateHeartController.GetComponent<HeartsController> ().AddLive ();
	}

	private IEnumerator WaitForEndEffect (float sec) {
		yield return new WaitForSeconds (sec);
		effectNow = false;
		slowmoment = false;
		fastmoment = false;
		SetVelocity (0);
	}

	/// <summary>
	/// Moves everything on screen at the speed of the type (SpeedControllerMatematicas6.SetVelocity),
	/// dropping the moves and pushes it had.
	/// </summary>
	private void SetVelocity (int type) {
		foreach (GameObject spaceObject in SpaceObject.ToArray ()) {
			if (spaceObject != null) {
				SpeedControllerMatematicas6 speedController = spaceObject.GetComponent<SpeedControllerMatematicas6> ();
				LeanTween.cancel (spaceObject);
				spaceObject.rigidbody2D.velocity = Vector2.zero;
				if (speedController.GEAsteroid != null) {
					speedController.GEAsteroid.rigidbody2D.velocity = Vector2.zero;
				}
				speedController.SetVelocity (type);
			}
		}
	}
	#endregion

	public override void ExitGame () {
		audioManager.Destroy ();
		Destroy (GEInstantiateProgressBarTimerGame);
		base.ExitGame ();
	}

	public override string getPlayDescription () {
		return actualJugadaRespuestas [move].ToString ();
	}
}
