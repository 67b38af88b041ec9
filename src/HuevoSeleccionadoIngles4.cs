/*
 * Grows the object from zero scale to its starting scale and then loops a pulse on it and its
 * background until Desaparicion is called. After that call it plays an enlarge-and-fade exit and
 * destroys the object. The exit timing comes from TiempoDesaparicion, which Inicializar overwrites
 * once the entry animation ends.
 */
using UnityEngine;
using System.Collections;

public class HuevoSeleccionadoIngles4 : MonoBehaviour {

	public string Text;
	public GameObject TextGO;
	
	public GameObject Fondo;
	public float TiempoDesaparicion;
	
	private Vector3 InitialScale;
	private float Rotacion = 5f;
	
	void Start () {
		InitialScale = transform.localScale;
		transform.localScale = new Vector3(0f, 0f, 0f);
		
		Aparicion();
	}
	
	public void Aparicion()
	{
		LeanTween.scale(this.gameObject, this.InitialScale, 2f).setEase(LeanTweenType.easeOutElastic);
		
		LeanTween.rotateZ(this.Fondo, -this.Rotacion, 2f);
		
		StartCoroutine(Inicializar(2f));
	}
	
	IEnumerator Inicializar(float tiempo) {
        yield return new WaitForSeconds(tiempo);
		
		// From here on the exit uses the 2-second entry time. So the exit takes 0.5 seconds even
		// if another value was set in the inspector. A Desaparicion call before this point still
		// uses the inspector value.
		this.TiempoDesaparicion = tiempo;
		
		LeanTween.alpha(this.Fondo, 0.6f, this.TiempoDesaparicion/6f).setLoopPingPong();
		LeanTween.rotateZ(this.Fondo, this.Rotacion*2, this.TiempoDesaparicion/2f).setLoopPingPong();
		// This pulses relative to the scale at this moment, after the two-second grow tween.
		LeanTween.scale(this.gameObject, 0.9f*this.transform.localScale, this.TiempoDesaparicion/4f).setLoopPingPong();
	}
	
	public void Desaparicion()
	{
		LeanTween.cancel(this.gameObject);
		LeanTween.cancel(this.Fondo);
		
		LeanTween.alpha(this.Fondo, 0f, this.TiempoDesaparicion/4f);
		// The destroy wait in WaitToDestroy uses the same quarter of TiempoDesaparicion, so the
		// object is removed as the fade ends.
		LeanTween.scale(this.gameObject, 1.5f*this.transform.localScale, this.TiempoDesaparicion/4f);
		
		StartCoroutine(WaitToDestroy());
	}
	
	IEnumerator WaitToDestroy() {
        yield return new WaitForSeconds(this.TiempoDesaparicion/4f);
		
		Destroy(this.gameObject);
	}
}
