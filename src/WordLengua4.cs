using UnityEngine;
using System.Collections;

/// <summary>
/// A word of the text in levels 2-4, given by the level the rule of the round (jugada). Sprayed (the
/// pointer over it while the hose runs), it judges its text: a word of the rule is a hit, once a
/// word; any other word is a miss, once each time the spray comes onto it.
/// </summary>
public class WordLengua4 : MonoBehaviour {

	public JugadaRespuestas2Lengua4 jugada;
	public Level1Lengua4 lvl1;
	public GameObject Adj;
	public GameObject Sust;
	public GameObject Agudas;
	public GameObject Llanas;
	public GameObject Esdr;
	public GameObject Acent;

	private bool acertada = false;
	private bool rociada = false;

	void Update () {
		if (lvl1 != null && !lvl1.Pressed) {
			rociada = false;
		}
	}

	void OnMouseOver () {
		if (lvl1 == null || lvl1.waitToFinish || !lvl1.Pressed || acertada || rociada) {
			return;
		}
		rociada = true;
		if (jugada.respuestas.Contains (GetComponent<TextMesh> ().text)) {
			acertada = true;
			lvl1.Good (gameObject);
		} else {
			lvl1.Fail (gameObject);
		}
	}

	void OnMouseExit () {
		rociada = false;
	}
}
