/*
 * Pins a text notifier to viewport point (XPos, YPos) at its own depth. Each ChangeText dips it
 * 0.1 units down, swaps the text at the bottom and eases it back up.
 */
using UnityEngine;
using System.Collections;

public class NotificadorControllerMatematicas6 : MonoBehaviour {

	public float XPos;
	public float YPos;
	private string TextoNotificacion;
	public GameObject TextGO;
	private Vector3 PuntoNotificador;

	void Start () {
		float dist = (gameObject.transform.position - Camera.main.transform.position).z;
		
		PuntoNotificador = Camera.main.ViewportToWorldPoint (new Vector3 (XPos,YPos,dist));
		transform.position = PuntoNotificador;

		// The text stays empty until the first ChangeText.
		TextGO.GetComponent<TextMesh> ().text = string.Empty;

	}
	
	public void ChangeText(string NuevoTexto){

		// The dip and the coroutine wait both last 0.5 s, so the text changes when the notifier is
		// at its lowest.
		LeanTween.moveY (this.gameObject, PuntoNotificador.y - 0.1f, 0.5f);
		StartCoroutine (AparecerTextoNuevoEn (0.5f, NuevoTexto));
		
	}

	IEnumerator AparecerTextoNuevoEn(float Segundos, string NuevoTexto){
		yield return new WaitForSeconds (Segundos);
		TextGO.GetComponent<TextMesh>().text = NuevoTexto;
		LeanTween.moveY (this.gameObject, PuntoNotificador.y, 0.5f).setEase(LeanTweenType.easeInOutQuad);

	}
	
	void Update () {
	
	}
}
