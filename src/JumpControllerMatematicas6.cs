/*
 * Jump button pinned near the lower-left screen corner (viewport 0.06, 0.08). Each Jumping call
 * pushes the ship with the current force, then adds VariacionFuerza to its y, so repeated calls
 * grow the jump. SoltarBoton or a missing ship restores the initial force and the on sprite.
 */
using UnityEngine;

public class JumpControllerMatematicas6 : MonoBehaviour {
	public GameObject nave;
	public Vector2 jumpForce;
	public Vector2 jumpForceInit;
	public float VariacionFuerza;
	public Sprite spriteOn;
	public Sprite spriteOff;

	private void Start () {
		float distance = this.gameObject.transform.position.z - Camera.main.transform.position.z;
		this.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.06f, 0.08f, distance));
		jumpForceInit = jumpForce;
	}

	public void SoltarBoton(){
		this.gameObject.GetComponent<SpriteRenderer>().sprite = spriteOn;
		this.jumpForce = this.jumpForceInit;
	}

	public void Jumping(){
		if(nave != null){
			nave.GetComponent<NaveControllerMatematicas6>().Jump(this.jumpForce);
			this.jumpForce += new Vector2(0, this.VariacionFuerza);
			this.gameObject.GetComponent<SpriteRenderer>().sprite = spriteOff;
		}else{
			this.gameObject.GetComponent<SpriteRenderer>().sprite = spriteOn;
			this.jumpForce = this.jumpForceInit;

		}
	}
}
