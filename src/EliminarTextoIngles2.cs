using UnityEngine;

/// <summary>
/// The letter (1) or the head (2) of a passenger that boards, already taken off it: the letter rises
/// like a bubble and shrinks away, the head flies up spinning; then it is destroyed.
/// </summary>
public class EliminarTextoIngles2 : MonoBehaviour {

	public float tiempo = 1f;
	public float altura = 2f;

	public void StartAnimacion(int tipo){
		LeanTween.moveY(gameObject, transform.position.y + altura, tiempo).setEase(LeanTweenType.easeOutSine);
		if(tipo == 1){
			LeanTween.scale(gameObject, Vector3.zero, tiempo).setEase(LeanTweenType.easeInSine);
		}else{
			LeanTween.rotateZ(gameObject, 360f, tiempo);
		}
		Destroy(gameObject, tiempo);
	}
}
