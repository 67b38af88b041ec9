/*
 * Shows a thought bubble on the left or right side with the given text and closes it again.
 * Opening first closes any open bubble, waits 0.6 seconds, plays the open animation and sound,
 * then switches to an idle animation 0.75 seconds later. Closing either stops and closes at once,
 * without sound, or after a random delay of up to one second.
 */
using UnityEngine;
using System.Collections;

public class NubePensamientoController : MonoBehaviour {

	public bool isAbierto = false;
	public AudioManager AudioManager;
	public GameObject GOIzq;
	public TextMesh TextIzq;
	public GameObject GODer;
	public TextMesh TextDer;
	private GameObject ActualGO;

	// Use this for initialization
	void Start () {
		AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
	}

	public void Cerrar(bool instantaneo = false){
		if(isAbierto){
			isAbierto = false;
			if(instantaneo){
				ActualGO.animation.Stop();
				ActualGO.animation.Play("CerrarGloboDespiece");
			}else{
				StartCoroutine(CerrarDentroDe(Random.value));
			}
			
		}
	}
	
	private IEnumerator CerrarDentroDe(float sec)
	{
		// The bubble is captured before waiting, so a later Abrir that reassigns ActualGO does not
		// redirect this close.
		GameObject globo = ActualGO;
		yield return new WaitForSeconds(sec);

		globo.animation.Stop();
		globo.animation.Play("CerrarGloboDespiece");
		AudioManager.PlayFX("DesaparicionNube");
	}
	
	public void Abrir(Vector2 Position, string Text, LadoPantalla Lado){
		
		if(Lado == LadoPantalla.Derecha){
			Cerrar();
			ActualGO = GODer;
			TextDer.text = Text;
			AbrirGlobo();
		}else{
			Cerrar();
			ActualGO = GOIzq;
			TextIzq.text = Text;
			AbrirGlobo();
		}
		
	}
	
	private void AbrirGlobo(){
		StartCoroutine(MostrarDentroDe(0.6f));
	}
	
	private IEnumerator MostrarDentroDe(float sec)
	{
		yield return new WaitForSeconds(sec);

		ActualGO.animation.Play("AbrirGloboDespiece");
		AudioManager.PlayFX("AparicionNube");
		isAbierto = true;
		StartCoroutine(AnimarIdle());
	}
	private IEnumerator AnimarIdle()
	{
		yield return new WaitForSeconds(0.75f);
		
		ActualGO.animation.Play("GloboIdle");
		
	}
	
	void OnGUI () {
		
		
	}
}
