using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One class for the four levels of "Bit Cifras II" (level): shows the number of the move, lays
/// its chips with WordPositionMates4 (on the strips, on the cables in level 4; level 3 also lays
/// the tens and units of the number on the board) and takes each chip dropped on the tens or units
/// slot. The light shows yellow while waiting, green on a right chip and red on a wrong one.
/// </summary>
public class Level1Mates4 : LevelController {

	public GameObject geAnswerLevel1;
	public GameObject geAnswerLevel2;
	public GameObject geAnswerLevel3;
	public GameObject geAnswerLevel4;
	public GameObject geCable1;
	public GameObject geCable2;
	public int num = 1;		//Longitud a partir de la cual una respuesta es mediana
	public int num2 = 3;	//Longitud a partir de la cual una respuesta es grande
	public Vector3 FinalScalePos = new Vector3(1, 1, 1);
	public GameObject Cinta;
	public GameObject Board;
	public GameObject Cables;
	public GameObject[] huecos;		//Huecos de las cifras, por PosicionCifra: unidades y decenas
	public TextMesh questionText;
	public SpriteRenderer luz;
	public Sprite[] spritesLuz;		//Por LuzColorMates4: amarilla, verde, roja
	public LuzColorMates4 colorLuz;

	public GameObject progressBarTimerGame;
	private GameObject GEInstantiateProgressBarTimerGame;
	public GameObject GEHeartController;
	private GameObject GEInstantiateHeartController;
	public AudioManager AudioManager;
	public AudioClip hitSound;
	public AudioClip failSound;
	public AudioClip gameMusic;

	private JugadasLevelMates4 jugadasLevel;
	public List<JugadaRespuestasGeneral> actualJugadaRespuestas = new List<JugadaRespuestasGeneral>();
	private WordPositionMates4 wordPosition;
	private GameObject[] fichas = new GameObject[0];
	private GameObject[] fichasTablero = new GameObject[0];
	private GameObject[] fichasEnHueco;

	public override void Start() {
		base.Start();
		startGame = true;

		jugadasLevel = JugadasLevelMates4.getInstance();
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
			actualJugadaRespuestas = jugadasLevel.LevelMoves4;
		}

		GEInstantiateProgressBarTimerGame = (GameObject) Instantiate(progressBarTimerGame);
		GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerGameControllerMates4>().Level = gameObject;

		GEInstantiateHeartController = (GameObject) Instantiate(GEHeartController);
		GEInstantiateHeartController.transform.parent = gameObject.transform;
		GEInstantiateHeartController.GetComponent<HeartsController>().levelcontroller = this;

		this.AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
		AudioManager.AddFX("Fail", failSound, 1f);
		AudioManager.AddFX("Hit", hitSound, 1f);
		AudioManager.AddMusica(gameMusic);
		AudioManager.PlayMusica();

		wordPosition = GetComponent<WordPositionMates4>();
		NuevaJugada();
	}

	/// <summary>
	/// Picks a move, shows its number and lays its chips in random order.
	/// </summary>
	void NuevaJugada() {
		move = Random.Range(0, actualJugadaRespuestas.Count);
		JugadaRespuestasGeneral jugada = actualJugadaRespuestas[move];
		questionText.text = jugada.pregunta;
		fichasEnHueco = new GameObject[huecos.Length];
		Luz(LuzColorMates4.Amarilla);

		List<Answer> ListRespuestas = new List<Answer>();
		List<int> indiceRespuestaCorrecta = new List<int>();
		List<int> quedan = new List<int>();
		for (int i = 0; i < jugada.respuestas.Count; i++) {
			quedan.Add(i);
		}
		while (quedan.Count > 0) {
			int i = quedan[Random.Range(0, quedan.Count)];
			quedan.Remove(i);
			Answer AnswerAux = new Answer();
			AnswerAux.setAnswer((string) jugada.respuestas[i]);
			AnswerAux.setAnswerIndex(i);
			ListRespuestas.Add(AnswerAux);
			// On the cables a chip of a place is big: 1 for the units, 2 for the tens, 0 for the others.
			indiceRespuestaCorrecta.Add(jugada.indicerespuestacorrecta.IndexOf(i) + 1);
		}

		fichas = new GameObject[ListRespuestas.Count];
		if (level == 4) {
			wordPosition.OrderItems3(ListRespuestas.Count, fichas, geCable1, geCable2, Cables.transform.position, Cables, ListRespuestas, FinalScalePos, indiceRespuestaCorrecta, this);
		} else {
			wordPosition.OrderItems(ListRespuestas.Count, fichas, num, num2, geAnswerLevel1, geAnswerLevel2, geAnswerLevel3, geAnswerLevel4, Cinta.transform.position, Cinta, ListRespuestas, FinalScalePos, this);
		}

		if (level == 3) {
			List<Answer> partes = new List<Answer>();
			foreach (string parte in jugada.pregunta.Split('+')) {
				Answer AnswerAux = new Answer();
				AnswerAux.setAnswer(parte.Trim());
				AnswerAux.setAnswerIndex(partes.Count);
				partes.Add(AnswerAux);
			}
			fichasTablero = new GameObject[partes.Count];
			wordPosition.OrderItems2(partes.Count, fichasTablero, num, num2, geAnswerLevel1, geAnswerLevel2, geAnswerLevel3, geAnswerLevel4, partes, FinalScalePos, Board, this);
		}
	}

	/// <summary>
	/// A chip dropped at punto: on a free slot it is checked, and a right chip stays in the slot.
	/// Returns false when the chip has to go back.
	/// </summary>
	public bool SoltarFicha(GameObject ficha, Vector2 punto) {
		if (waitToFinish || finishedEnd) {
			return false;
		}
		foreach (Collider2D hueco in Physics2D.OverlapPointAll(punto)) {
			int posicion = System.Array.IndexOf(huecos, hueco.gameObject);
			if (posicion >= 0 && fichasEnHueco[posicion] == null) {
				if (CifraCorrecta(ficha, (PosicionCifra) posicion)) {
					fichasEnHueco[posicion] = ficha;
					ficha.transform.position = hueco.transform.position;
					Destroy(ficha.GetComponent<ItemControllerMates4>());
					RightPosition(ficha);
					return true;
				}
				FailExercise(ficha);
				return false;
			}
		}
		return false;
	}

	/// <summary>
	/// The chip is right when its text is the text of the move's right chip for that place, so two
	/// chips with the same digit both fit.
	/// </summary>
	bool CifraCorrecta(GameObject ficha, PosicionCifra posicion) {
		JugadaRespuestasGeneral jugada = actualJugadaRespuestas[move];
		int indice = ficha.GetComponent<AnswerControllerMates4>().answerindex;
		return jugada.respuestas[indice].Equals(jugada.respuestas[jugada.indicerespuestacorrecta[(int) posicion]]);
	}

	public override void RightPosition(GameObject ficha = null) {
		base.RightPosition(ficha);
		AudioManager.PlayFX("Hit");
		Luz(LuzColorMates4.Verde);
		if (System.Array.IndexOf(fichasEnHueco, null) < 0) {
			NextExercise(true);
			StartCoroutine(WaitForNextJugada(1f));
		}
	}

	public override void FailExercise(GameObject ficha = null) {
		base.FailExercise(ficha);
		AudioManager.PlayFX("Fail");
		Luz(LuzColorMates4.Roja);
		GEInstantiateHeartController.GetComponent<HeartsController>().RemoveLive();
	}

	/// <summary>
	/// The answered move leaves the list, so it is not asked again in this game.
	/// </summary>
	IEnumerator WaitForNextJugada(float sec) {
		yield return new WaitForSeconds(sec);
		BorrarFichas();
		actualJugadaRespuestas.RemoveAt(move);
		if (exerciseNow < exercise) {
			NuevaJugada();
		}
	}

	void Luz(LuzColorMates4 color) {
		colorLuz = color;
		luz.sprite = spritesLuz[(int) color];
	}

	void BorrarFichas() {
		foreach (GameObject ficha in fichas) {
			Destroy(ficha);
		}
		foreach (GameObject ficha in fichasTablero) {
			Destroy(ficha);
		}
	}

	public override void ExitGame() {
		BorrarFichas();
		Destroy(GEInstantiateProgressBarTimerGame);
		Destroy(GEInstantiateHeartController);
		AudioManager.Destroy();
		base.ExitGame();
	}

	public override string getPlayDescription() {
		return actualJugadaRespuestas[move].ToString();
	}
}
