using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A falling word of Bit Sílabas II, built from its syllables: wordgo's children are the syllable
/// pieces (kinematic, with a box collider) and, between each two, a cut mark in front of them. While
/// the pointer is held over a mark the word is cut there; over a syllable it is a wrong cut. Once
/// every place in ansidx is cut the word is saved; a word that falls out of sight is lost.
/// </summary>
public class fallingandcuttingwords : MonoBehaviour {

	public List<int> ansidx;
	public List<string> respuestas;
	public int tamristra;
	public List<int> acentuar;
	public Level1Lengua2 lvl1lengua2;
	public GameObject wordgo;

	public GameObject geSilaba;
	public GameObject geCorte;
	public float anchoLetra = 0.35f;
	public float velocidad = 1.5f;

	private GameObject[] silabas;
	private GameObject[] cortes;
	private List<int> cortadas = new List<int>();
	private bool acabada;
	private Vector3 levelpos;
	private float limiteAbajo;

	void Start () {
		GameObject paisaje = GameObject.Find("paisaje");
		levelpos = paisaje.transform.position - Camera.main.transform.position;
		limiteAbajo = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, -0.1f, levelpos.z)).y;
		CrearPalabra();
	}

	void Update () {
		// finishgame removes the word; this object goes with it.
		if (wordgo == null) {
			Destroy(this.gameObject);
			return;
		}
		if (acabada) return;

		wordgo.transform.Translate(0, -velocidad * Time.deltaTime, 0);
		if (Input.GetMouseButton(0)) {
			Cortar();
		}
		if (!acabada && wordgo.transform.position.y < limiteAbajo) {
			acabada = true;
			DestruirPalabraErronea();
			lvl1lengua2.DestroyWord();
		}
	}

	/// <summary>
	/// The pieces side by side, centred on wordgo, which starts above the top of the screen at a
	/// random height of the middle half.
	/// </summary>
	void CrearPalabra () {
		wordgo = new GameObject("word");
		silabas = new GameObject[tamristra];
		cortes = new GameObject[tamristra - 1];
		float ancho = 0;
		foreach (string s in respuestas) ancho += s.Length * anchoLetra + 0.2f;

		float x = -ancho / 2;
		for (int k = 0; k < tamristra; k++) {
			float w = respuestas[k].Length * anchoLetra + 0.2f;
			silabas[k] = (GameObject)Instantiate(geSilaba);
			silabas[k].name = "silaba" + k;
			silabas[k].transform.parent = wordgo.transform;
			silabas[k].transform.localPosition = new Vector3(x + w / 2, 0, 0);
			silabas[k].GetComponent<BoxCollider2D>().size = new Vector2(w, 1);
			silabas[k].rigidbody2D.isKinematic = true;
			foreach (Transform child in silabas[k].transform) {
				if (child.gameObject.name.Equals("answertext")) {
					child.GetComponent<TextMesh>().text = respuestas[k];
					if (acentuar.Contains(k)) child.GetComponent<TextMesh>().fontStyle = FontStyle.Bold;
				}
			}
			x += w;
			if (k < tamristra - 1) {
				cortes[k] = (GameObject)Instantiate(geCorte);
				cortes[k].name = "corte" + k;
				cortes[k].transform.parent = wordgo.transform;
				cortes[k].transform.localPosition = new Vector3(x, 0, -0.1f);
			}
		}
		Vector3 inicio = Camera.main.ViewportToWorldPoint(new Vector3(Random.Range(0.25f, 0.75f), 1.1f, levelpos.z));
		wordgo.transform.position = new Vector3(inicio.x, inicio.y, transform.position.z);
	}

	void Cortar () {
		Vector3 punto = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, levelpos.z));
		Collider2D col = Physics2D.OverlapPoint(new Vector2(punto.x, punto.y));
		if (col == null) return;

		int corte = System.Array.IndexOf(cortes, col.gameObject);
		if (corte >= 0 && ansidx.Contains(corte)) {
			if (!cortadas.Contains(corte)) {
				cortadas.Add(corte);
				cortes[corte].GetComponent<SpriteRenderer>().enabled = false;
				// The syllables after the cut move apart a little.
				for (int k = corte + 1; k < tamristra; k++) silabas[k].transform.Translate(0.15f, 0, 0);
				lvl1lengua2.AudioManager.PlayFX("CortarRama");
				if (cortadas.Count == ansidx.Count) {
					acabada = true;
					lvl1lengua2.SavingWord();
					StartCoroutine(SoltarPalabra(0.5f));
				}
			}
		} else if (corte >= 0 || System.Array.IndexOf(silabas, col.gameObject) >= 0) {
			acabada = true;
			lvl1lengua2.Fail(true);
		}
	}

	/// <summary>
	/// The saved word's syllables drop apart; then the word is removed and the level goes on.
	/// </summary>
	IEnumerator SoltarPalabra (float secs) {
		DesactivarAyuda();
		foreach (GameObject silaba in silabas) {
			silaba.rigidbody2D.isKinematic = false;
			silaba.GetComponent<BoxCollider2D>().isTrigger = true;
		}
		yield return new WaitForSeconds(secs);
		DestruirPalabraErronea();
		lvl1lengua2.DestroyWord();
	}

	/// <summary>
	/// Hides the cut marks.
	/// </summary>
	public void DesactivarAyuda () {
		foreach (GameObject corte in cortes) {
			if (corte != null) corte.GetComponent<SpriteRenderer>().enabled = false;
		}
	}

	public void DestruirPalabraErronea () {
		Destroy(wordgo);
		Destroy(this.gameObject);
	}
}
