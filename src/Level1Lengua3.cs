/*
 * Runs a word level in which asteroids carrying words fill the screen, while one prompt word is
 * shown with a category marker. Start picks the move list for the level and builds the timer bar,
 * hearts, audio and scene references, then LevelCustom chooses a random unused prompt.
 * preparingwords and creatingwords top the Comets list up to NumberOfAsteroids: they place the
 * prompt's missing correct answers first and fill the remaining slots with distractors from the
 * same index band. DestroyWord takes one asteroid out of play and reports a hit through Correct.
 * It moves to a new prompt only once every answer entry of the current prompt is flagged used.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;

public class Level1Lengua3 : LevelController {
	
	public GameObject cdf;
	/// <summary>
	/// The same random index in creating picks from both this array and AsteroidsSpritesOn, so the
	/// two are paired element by element and AsteroidsSpritesOn needs at least as many entries.
	/// </summary>
	public Sprite[] AsteroidsSprites;
	public Sprite[] AsteroidsSpritesOn;
	public GameObject geAnswerLevel1;
	private GameObject GETextAnswer;
	private JugadasLevelLengua3 jugadasLevel;
	public GameObject progressBarTimerGame;
	
	private GameObject GEInstantiateProgressBarTimerGame;
		
	private GameObject wordsmarker;
	public ThrowLengua3 th;
	public Vector3 levelpos;
	public GameObject RightAnimation;
	public GameObject FailAnimation;
	private GameObject sin;
	private GameObject ant;
	private GameObject pol;
	private GameObject fam;
	/// <summary>
	/// Index in actualJugadaRespuestas of the prompt currently shown; it is also copied to the
	/// ForceFieldTrigger each time a prompt is chosen.
	/// </summary>
	private int i = 0;
	/// <summary>
	/// Set once the current prompt's correct answers have been spawned; DestroyWord clears it so
	/// the next fill checks them again.
	/// </summary>
	private bool answercreated = false;
    /// <summary>
    /// Target number of asteroids on screen; level 4 doubles it in Start, so the default 10 becomes
    /// 20.
    /// </summary>
    public int NumberOfAsteroids = 10;
    /// <summary>
    /// Counts DestroyWord calls over the level; zero marks the first fill, when asteroids drop
    /// under gravity and the band 84–91 is excluded from prompt selection.
    /// </summary>
    private int numberofwords = 0;
	/// <summary>
	/// Asteroids currently alive; ThrowLengua3 looks entries up here by AsteroidNumber and drives
	/// their springs.
	/// </summary>
	public List<Asteroids> Comets = new List<Asteroids>();

    /// <summary>
    /// A value type, so Comets[j] yields a copy: changes to the objects it references, such as
    /// spring.enabled, take effect, but reassigning one of its fields would have to be written back
    /// into the list.
    /// </summary>
    public struct Asteroids {
        public GameObject Asteroid;
        public SpringJoint2D spring;
        public List<int> AsteroidAnswer;
        /// <summary>
        /// Index into actualJugadaRespuestas whose respuestas text the asteroid shows; it is also
        /// the number appended to the asteroid's GameObject name.
        /// </summary>
        public int AsteroidNumber;
	}
	
	/// <summary>
	/// Chosen in Start by level; LevelCustom and creatingwords read it in fixed index bands (0–41,
	/// 42–83, 84–91, 92–142), so the list's layout has to match those bounds.
	/// </summary>
	public List<JugadaRespuestasLengua3> actualJugadaRespuestas = new List<JugadaRespuestasLengua3>();
	public bool nextword = true;
	public int difficult = 1;
	
	private GameObject scorer;
	
	//sonidos
	public GameObject GEHeartController;
    private GameObject GEInstantiateHeartController;
	
	public AudioManager AudioManager;
	public AudioClip hitSound;
	public AudioClip failSound;
	public AudioClip gameMusic;
	public AudioClip electricidadSound;
	public AudioClip atraccionSound;
	public AudioClip golpeRocaSound;
	public AudioClip repulsionSound;
	public GameObject EfectoImpacto;
    
  	public override void Start(){
        base.Start();
		startGame = true;
		jugadasLevel = JugadasLevelLengua3.getInstance();
		jugadasLevel.ResetJugadasLevel();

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
			// Level 4 reuses level 3's list and only changes the asteroid count.
			actualJugadaRespuestas = jugadasLevel.LevelMoves3;
            NumberOfAsteroids = NumberOfAsteroids * 2;	
		}

		if (GEInstantiateProgressBarTimerGame == null) {
			GEInstantiateProgressBarTimerGame = (GameObject)Instantiate (progressBarTimerGame);
			GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameController>().Level = this.gameObject;		
		}
			
		PuntuacionGameObject.transform.localScale = new Vector3(0.2657775f, 0.2657775f, 0.0f);

		GEInstantiateHeartController = (GameObject)Instantiate(GEHeartController);		
		GEInstantiateHeartController.transform.parent = this.gameObject.transform;
		GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;
		GameObject fondoLevel = GameObject.Find("fondo_level");
		// Offset from the camera to the background; ThrowLengua3 passes its z to
		// ScreenToWorldPoint so that touches land on the asteroid plane.
		levelpos = fondoLevel.transform.position - Camera.main.transform.position;
		wordsmarker = GameObject.Find("MarkerPalabra");
		cdf = GameObject.Find("CampoDeFuerza");
		scorer = GameObject.Find("_Puntuaciones(Clone)");
		// A kinematic body with a polygon collider lets the score object take part in 2D contacts
		// without being pushed by them.
		Rigidbody2D scorerrigidbody = scorer.AddComponent<Rigidbody2D>();
		scorer.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
		scorerrigidbody.isKinematic = true;
        scorer.AddComponent<PolygonCollider2D>();
		sin = GameObject.Find("sinonimos");
		ant = GameObject.Find("antonimos");
		pol = GameObject.Find("polisemicas");
		fam = GameObject.Find("familia");


        GameObject BaseNave = GameObject.Find("BaseNave");
        float z = fondoLevel.transform.position.z;
        // Viewport (0.5, 0) is the bottom centre of the screen, and the depth is the background's
        // distance from the camera, so the base sits on the background plane.
        BaseNave.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0f, z - Camera.main.transform.position.z));

		// Sounds and music are registered only when no AudioManager was assigned beforehand; if
		// one is set in the inspector, all of these calls are skipped.
		if (this.AudioManager == null) {
			this.AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
			
			this.AudioManager.AddFX("Fail", failSound, 1f);
			this.AudioManager.AddFX("Hit", hitSound, 1f);
			this.AudioManager.AddFX("Repulsion", repulsionSound, 1f);
			this.AudioManager.AddFX("Electricidad", electricidadSound, 1f);
			this.AudioManager.AddToggle("Atraccion", atraccionSound, 0.3f);
			this.AudioManager.AddFX("Golpe", golpeRocaSound, 0.05f);
			
			this.AudioManager.AddMusica(gameMusic);
			this.AudioManager.PlayMusica();
		}
		
		// Picks the first prompt and spawns the opening set of asteroids.
		LevelCustom(true);
       
    }

	
	/// <summary>
	/// Draws random indices over the whole list until one is unused and allowed for this level. It
	/// then dispatches that index by band to preparingwords with its category number 1–4. Each loop
	/// needs at least one such entry left, or it keeps drawing.
	/// </summary>
	private void LevelCustom(bool nextword){
		if (nextword) {
			nextword = false;
			if (level == 1) {
				i = UnityEngine.Random.Range (0, actualJugadaRespuestas.Count);
				// Level 1 uses only the first two bands, 0–83.
				while (actualJugadaRespuestas [i].used || i > 83) {
					i = UnityEngine.Random.Range (0, actualJugadaRespuestas.Count);
				}
				if (i < 42) {
					preparingwords (i, 0, 41, 1);
				} else if (i >= 42 && i < 84) {
					preparingwords (i, 42, 83, 2);
				}
				cdf.GetComponent<ForceFieldTrigger>().i = i;
				cdf.GetComponent<ForceFieldTrigger>().l1l3 = this;
				return;
			}
			if (level == 2) {
				i = UnityEngine.Random.Range (0, actualJugadaRespuestas.Count);
				// Level 2 allows 0–91, but excludes 84–91 while numberofwords is zero.
				while (actualJugadaRespuestas [i].used || (numberofwords == 0 && i >= 84 && i < 92) || i > 91) {
					i = UnityEngine.Random.Range (0, actualJugadaRespuestas.Count);
				}
				if (i < 42) {
					preparingwords (i, 0, 41, 1);
				} else if (i >= 42 && i < 84) {
					preparingwords (i, 42, 83, 2);
				} else if (i >= 84 && i < 92) {
					preparingwords (i, 84, 91, 3);
				}
				cdf.GetComponent<ForceFieldTrigger>().i = i;
				cdf.GetComponent<ForceFieldTrigger>().l1l3 = this;
			}
			if (level == 3) {
				i = UnityEngine.Random.Range (0, actualJugadaRespuestas.Count);
				// Levels 3 and 4 accept any unused index, except 84–91 for the very first prompt.
				while (actualJugadaRespuestas [i].used || (numberofwords == 0 && (i >= 84 && i < 92) )) {
					i = UnityEngine.Random.Range (0, actualJugadaRespuestas.Count);
				}
				if (i < 42) {
					preparingwords (i, 0, 41, 1);
				} else if (i >= 42 && i < 84) {
					preparingwords (i, 42, 83, 2);
				} else if (i >= 84 && i < 92) {
					preparingwords (i, 84, 91, 3);
				} else if (i >= 92 && i < 143) {
					preparingwords (i, 92, 142, 4);
				}
				cdf.GetComponent<ForceFieldTrigger>().i = i;
				cdf.GetComponent<ForceFieldTrigger>().l1l3 = this;
			}
			if (level == 4) {
				i = UnityEngine.Random.Range (0, actualJugadaRespuestas.Count);
				while (actualJugadaRespuestas [i].used || (numberofwords == 0 && (i >= 84 && i < 92))) {
					i = UnityEngine.Random.Range (0, actualJugadaRespuestas.Count);
				}
				if (i < 42) {
					preparingwords (i, 0, 41, 1);
				} else if (i >= 42 && i < 84) {
					preparingwords (i, 42, 83, 2);
				} else if (i >= 84 && i < 92) {
					preparingwords (i, 84, 91, 3);
				} else if (i >= 92 && i < 143) {
					preparingwords (i, 92, 142, 4);
				}
				cdf.GetComponent<ForceFieldTrigger> ().i = i;
				cdf.GetComponent<ForceFieldTrigger> ().l1l3 = this;
			}
		}
	}
	/// <summary>
	/// Spawns the missing asteroids for prompt i from the band first..last, then shows only the
	/// category marker for typeofword. It also writes the prompt into the answertext child of
	/// MarkerPalabra; for type 3 the text is set empty, so only the marker is visible.
	/// </summary>
	void preparingwords (int i, int first, int last, int typeofword) {

		creatingwords(i, first, last);

		// On the first fill, asteroids spawn with gravityScale 2 and fall from MarkerAsteroids;
		// AllocateWords zeroes their gravity 0.3 s later.
		if (numberofwords == 0) {
			StartCoroutine (AllocateWords (0.3f));
		}

		
		// All four markers are hidden first, so exactly one stays on for a type from 1 to 4.
		sin.GetComponent<MeshRenderer> ().enabled = false;
		ant.GetComponent<MeshRenderer> ().enabled = false;
		pol.GetComponent<MeshRenderer> ().enabled = false;
		fam.GetComponent<MeshRenderer> ().enabled = false;
		
		if (typeofword == 1) {
			sin.GetComponent<MeshRenderer> ().enabled = true;
		} else if (typeofword == 2) {
			ant.GetComponent<MeshRenderer> ().enabled = true;
		} else if (typeofword == 3) {
			pol.GetComponent<MeshRenderer> ().enabled = true;
		} else if (typeofword == 4) {
			fam.GetComponent<MeshRenderer>().enabled = true;
		}
		if (typeofword != 3) {
			if (wordsmarker.transform.childCount > 0) {
				foreach (Transform child in wordsmarker.transform) {
					if (child.gameObject.name.Equals ("answertext")) {
						GETextAnswer = child.gameObject;
						GETextAnswer.GetComponent<TextMesh> ().text = Utils.getInstance().ResolveTextSize(actualJugadaRespuestas [i].respuestas, 20);
					}
				}
			}
		} else {
			if (wordsmarker.transform.childCount > 0) {
				foreach (Transform child in wordsmarker.transform) {
					if (child.gameObject.name.Equals ("answertext")) {
						GETextAnswer = child.gameObject;
						GETextAnswer.GetComponent<TextMesh> ().text = Utils.getInstance().ResolveTextSize("", 20);
					}
				}
			}
		}
	}

	/// <summary>
	/// Zeroes gravity on every asteroid present after the delay, so the opening drop stops
	/// accelerating and the asteroids only drift.
	/// </summary>
	IEnumerator AllocateWords(float sec) {
		yield return new WaitForSeconds(sec);
		for (int j = 0; j < Comets.Count; j++) {
			Rigidbody2D AsteroirRigid = Comets [j].Asteroid.GetComponent<Rigidbody2D>();
			AsteroirRigid.gravityScale = 0.0f;
		}
	}

	/// <summary>
	/// Fills the slots from Comets.Count up to NumberOfAsteroids in three steps per slot: make room
	/// for missing answers, spawn the answers, add a distractor. Example with 10 slots, 9 comets
	/// and two missing answers: 10 − 9 = 1 is less than 2, so two non-answer comets are removed and
	/// j drops from 9 to 7. Both answers are created at 7 and 8, and slot 9 gets one distractor,
	/// leaving 10 asteroids.
	/// </summary>
	void creatingwords (int i, int first, int last) {
		for (int j = Comets.Count; j < NumberOfAsteroids; j++) {
			bool is_in = false;
			int n = 0;
			bool ans_in_comets = false;
			// Room is made only after the first fill, and only when the free slots are fewer than
			// the prompt's answers; each removal also steps j back so the freed slot is refilled.
			if (numberofwords != 0 && NumberOfAsteroids - Comets.Count < actualJugadaRespuestas [i].indicerespuestacorrecta.Count) {
				for (int k = 0; k < actualJugadaRespuestas [i].indicerespuestacorrecta.Count; k++) {
					ans_in_comets = false;
					for (int l = 0; l < Comets.Count; l++) {
						if (Comets [l].AsteroidNumber == actualJugadaRespuestas [i].indicerespuestacorrecta [k]) {
							ans_in_comets = true;
						}
					}
					if (!ans_in_comets) {
						// Picks the first comet that is not one of the prompt's answers; if every
						// comet is an answer, nothing is removed.
						int d = Comets.FindIndex (c => !actualJugadaRespuestas [i].indicerespuestacorrecta.Contains (c.AsteroidNumber));
						if (d >= 0) {
							GameObject delete_comet = GameObject.Find (Comets [d].Asteroid.name);
							Destroy (delete_comet);
							Comets.RemoveAt (d);
							j--;
						}
					}
				}
			}
			 
			// Each answer not already on screen gets its own asteroid and advances j, so j can
			// reach NumberOfAsteroids here and skip the distractor step.
			if (j < NumberOfAsteroids && !answercreated) {
				for (int k = 0; k < actualJugadaRespuestas[i].indicerespuestacorrecta.Count; k++) {
					ans_in_comets = false;
					for (int l = 0; l < Comets.Count; l++) {
						if (Comets [l].AsteroidNumber == actualJugadaRespuestas [i].indicerespuestacorrecta [k]) {
							ans_in_comets = true;
						}
					} 
					if (!ans_in_comets) {
						int ans = actualJugadaRespuestas [i].indicerespuestacorrecta [k];
						creating (j, ans);
						j++;
					}
				}
				
				answercreated = true;
			}
			// A distractor is the first answer of another entry in first..last whose asteroid is
			// not already on screen; the draw repeats until one qualifies, so the band needs such
			// an answer still unshown.
			if (j < NumberOfAsteroids) {	
				while (!is_in) {
					// Draws across the whole list and discards indices outside the band.
					n = UnityEngine.Random.Range (0, actualJugadaRespuestas.Count);
					if (n >= first && n <= last) {
						ans_in_comets = false;
						for (int l = 0; l < Comets.Count; l++) {
							if (Comets [l].AsteroidNumber == actualJugadaRespuestas [n].indicerespuestacorrecta [0]) {
								ans_in_comets = true;
							}
						}
						if (!ans_in_comets) {
							creating (j, actualJugadaRespuestas [n].indicerespuestacorrecta [0]);
							is_in = true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Builds one asteroid for entry ans and appends it to Comets. ThrowLengua3 parses the name
	/// "Asteroid" + ans back into a number, and DestroyWord and ExitGame look the object up with
	/// GameObject.Find, so the name must keep that format.
	/// </summary>
	void creating (int j, int ans) {
		Asteroids Asteroid = new Asteroids ();
		Asteroid.Asteroid = (GameObject)Instantiate (geAnswerLevel1);
		(Asteroid.Asteroid).name = "Asteroid" + ans + "";
		Asteroid.Asteroid.AddComponent<CircleCollider2D> ();
		CircleCollider2D CircleShape;
		CircleShape = (CircleCollider2D)Asteroid.Asteroid.GetComponent ("CircleCollider2D");
		Asteroid.Asteroid.transform.localScale = new Vector2 (0.22f, 0.22f);
		// The radius is in local units, so at scale 0.22 it is about 0.57 world units.
		CircleShape.radius = 2.6f;

		Vector3 markerAsteroid = GameObject.Find ("MarkerAsteroids").transform.position;
		Asteroid.Asteroid.transform.position = markerAsteroid;

		Asteroid.Asteroid.AddComponent<Rigidbody2D> ();
		Rigidbody2D rigidAsteroid = Asteroid.Asteroid.GetComponent<Rigidbody2D> ();
		// After the first fill, new asteroids float without gravity and get one push upward.
		if (numberofwords == 0) {
			rigidAsteroid.gravityScale = 2.0f;
		} else {
			rigidAsteroid.gravityScale = 0.0f;	
		}

		if (numberofwords > 0) {
			// Random.Range(1, 8) returns 1 to 7, so the push goes up-left for 2, 4 or 6 and
			// up-right for the four odd values.
			int random = UnityEngine.Random.Range (1, 8);
            if (random % 2 == 0) {
                Asteroid.Asteroid.rigidbody2D.AddForce(new Vector2(-1f, 1f) * 200f);
            } else {
                Asteroid.Asteroid.rigidbody2D.AddForce(new Vector2(1f, 1f) * 200f);
            }
		}
            
		Asteroid.Asteroid.AddComponent<SpriteRenderer>();
		SpriteRenderer sRenderer = (SpriteRenderer)Asteroid.Asteroid.GetComponent("SpriteRenderer");
		// The same index ran picks the glow sprite below, keeping the plain and lit art paired.
		int ran = UnityEngine.Random.Range(0, AsteroidsSprites.Length);
		sRenderer.sprite = AsteroidsSprites[ran];
		sRenderer.sortingOrder = -1;

		// The spring starts anchored at the spawn point and disabled. ThrowLengua3 enables it and
		// moves its anchor to the finger while dragging; a damping ratio of 1 pulls without
		// oscillating.
		Asteroid.Asteroid.AddComponent<SpringJoint2D> ();
		Asteroid.spring = Asteroid.Asteroid.GetComponent<SpringJoint2D> ();
		Asteroid.spring.connectedAnchor = Asteroid.Asteroid.transform.position;
		Asteroid.spring.distance = 0.2f;
		Asteroid.spring.dampingRatio = 1f;
		Asteroid.spring.frequency = 8f;
		Asteroid.spring.enabled = false;
				
		// ThrowLengua3 is added by type name; th ends up pointing at the component of the most
		// recently created asteroid.
		Asteroid.Asteroid.AddComponent("ThrowLengua3");
		th = (ThrowLengua3) Asteroid.Asteroid.GetComponent<ThrowLengua3> ();
		th.GetComponent<ThrowLengua3>().lvl1lengua3 = this;
		th.GetComponent<ThrowLengua3>().ResplandorSprite = AsteroidsSpritesOn[ran];
		

		if (Asteroid.Asteroid.transform.childCount > 0) {
			foreach (Transform child in Asteroid.Asteroid.transform) {
				if (child.gameObject.name.Equals("answertext")) {
					GETextAnswer = child.gameObject;
					GETextAnswer.GetComponent<TextMesh>().text = Utils.getInstance().ResolveTextSize(actualJugadaRespuestas[ans].respuestas, 20);
				}
			}
		}

		Asteroid.AsteroidNumber = ans; 
		Comets.Add (Asteroid);
	}

	/// <summary>
	/// Counts how many of the prompt's answer entries are flagged used. When all of them are, it
	/// marks the prompt used, scatters every remaining asteroid and requests a new prompt. Either
	/// branch reports a hit through Correct and plays RightAnimation at the asteroid.
	/// </summary>
	public void DestroyWord(string asteroidname, int asteroidid){
		int ok = 0;
		bool correct = false;
		bool nextword = false;
		GameObject asteroideliminar = GameObject.Find (asteroidname);
		// Example: with answers {12, 30} and only 12 flagged, ok is 1 of 2 and the prompt stays;
		// once 30 is flagged too, ok is 2 and the prompt is complete.
		for (int j = 0; j < actualJugadaRespuestas[i].indicerespuestacorrecta.Count; j++) {
			int n = actualJugadaRespuestas [i].indicerespuestacorrecta [j];
			if (actualJugadaRespuestas[n].used) {
				ok++;
			}	
		}
		if (ok == actualJugadaRespuestas[i].indicerespuestacorrecta.Count) {
			actualJugadaRespuestas[i].used = true;
			correct = true;
		}

		if (correct) {
			for (int j = 0; j < Comets.Count; j++) {
				// x and y each fall in [-1, 1], so each asteroid gets a push of up to 500 per axis
				// in a random direction.
				float x = UnityEngine.Random.value * 2;
				x = x - 1;
				float y = UnityEngine.Random.value * 2;
				y = y - 1;
				Comets[j].Asteroid.rigidbody2D.AddForce(new Vector2(x, y) * 500f);
			}

			Instantiate(RightAnimation, asteroideliminar.transform.position, Quaternion.identity);

			Correct();
			nextword = true;
		} else {

			Correct();	
			Instantiate(RightAnimation, asteroideliminar.transform.position, Quaternion.identity);
		}
		
		// Drops the asteroid from Comets by its number before the object itself is destroyed.
		for (int i = 0; i < Comets.Count; i++) {
			if (Comets [i].AsteroidNumber == asteroidid) {
				Comets.RemoveAt (i);
			}
		}
		
		Destroy(asteroideliminar);
		// The increment ends the first-fill state, and clearing answercreated lets the next
		// creatingwords check the new prompt's answers again.
		numberofwords++;
		answercreated = false;
		
		// A new prompt, with its top-up of asteroids, is chosen only when the current one was
		// completed; otherwise Comets just shrinks by one.
		if (nextword) {
			nextword = false;
			LevelCustom(true);
		}
	}

	/// <summary>
	/// Shared hit path: base-class success handling, the Hit sound, and stopping the Atraccion loop
	/// that a grab starts.
	/// </summary>
	public void Correct(){
        RightPosition(null);
		this.AudioManager.PlayFX("Hit");
		this.AudioManager.SetToggle("Atraccion", false);
		NextExercise(true);
	}

	/// <summary>
	/// Costs one heart, plays the Fail and Repulsion sounds and hands off to the base class's
	/// failure handling.
	/// </summary>
	public void Fail(){
		
		this.GEInstantiateHeartController.GetComponent<HeartsController> ().RemoveLive ();
		this.AudioManager.PlayFX("Fail");
		this.AudioManager.PlayFX("Repulsion");
        FailExercise(null);
    }

	/// <summary>
	/// Tears down what Start and creating built (asteroid objects found by name, hearts, markers,
	/// prompt text, audio and timer bar) before base.ExitGame.
	/// </summary>
	public override void ExitGame() {
		//CLOSE LEVEL

		for (int j = 0; j < Comets.Count; j++) {
			Asteroids asteroidtoDelete = Comets [j];
			GameObject wordToDelete = GameObject.Find (asteroidtoDelete.Asteroid.name);
			Destroy (wordToDelete);
		}
		
		Destroy(this.GEInstantiateHeartController);

		sin.GetComponent<MeshRenderer> ().enabled = false;
		ant.GetComponent<MeshRenderer> ().enabled = false;
		pol.GetComponent<MeshRenderer> ().enabled = false;
		fam.GetComponent<MeshRenderer> ().enabled = false;

		if (wordsmarker.transform.childCount > 0) {
			foreach (Transform child in wordsmarker.transform) {
				if (child.gameObject.name.Equals("answertext")) {
					GETextAnswer = child.gameObject;
					GETextAnswer.GetComponent<TextMesh>().text = Utils.getInstance().ResolveTextSize("", 20);
				}
			}
		}
		
		this.AudioManager.Destroy();
		Destroy(this.GEInstantiateProgressBarTimerGame);

		
		base.ExitGame();
		}
}
