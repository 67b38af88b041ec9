/*
 * Floating message that fades, pulses and rises, then removes itself; Inicializar sets its text
 * and lifetime.
 */
using UnityEngine;
using System.Collections;

public class TextoEfimero : MonoBehaviour {
    public string Text;
    public GameObject TextGO;
    public GameObject Fondo;
    public float TiempoDesaparicion;
	// Use this for initialization
	void Start () {
	
	}
    /// <summary>
    /// Over tiempo seconds the background and text fade to zero alpha and the object rises 0.5
    /// units; each half of the 90% scale pulse lasts a quarter of tiempo.
    /// </summary>
    public void Inicializar(string Texto,float tiempo)
    {
        TiempoDesaparicion = tiempo;
        TextGO.GetComponent<TextMesh>().text = Texto;
        LeanTween.alpha(Fondo, 0f, TiempoDesaparicion);
        LeanTween.alpha(TextGO, 0f, TiempoDesaparicion);
		LeanTween.scale(gameObject, 0.9f * transform.localScale, TiempoDesaparicion / 4f).setLoopPingPong();
		LeanTween.moveY (gameObject, transform.position.y + 0.5f, TiempoDesaparicion);

        StartCoroutine(WaitToDestroy());
    }
    IEnumerator WaitToDestroy()
    {

        yield return new WaitForSeconds(TiempoDesaparicion);
        Destroy(gameObject);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
