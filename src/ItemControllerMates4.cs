using UnityEngine;

/// <summary>
/// A chip the player drags: the SpringJoint2D pulls it toward the finger while held. On release
/// the drop goes to lvl1, and the chip goes back to startposition when the level says no.
/// </summary>
public class ItemControllerMates4 : MonoBehaviour {
	public Level1Mates4 lvl1;
	public Vector2 startposition;
	public bool grabbing;
	private Vector2 touchPos;
	private SpringJoint2D spring;
	private Vector3 levelpos;

	void Start () {
		spring = gameObject.GetComponent<SpringJoint2D>();
		levelpos = lvl1.transform.position - Camera.main.transform.position;
	}

	void OnMouseDown(){
		if (!grabbing && !lvl1.waitToFinish) {
			TouchPos();
			spring.connectedAnchor = touchPos;
			transform.position = touchPos;
			rigidbody2D.drag = 20;
			rigidbody2D.isKinematic = false;
			spring.enabled = true;
			grabbing = true;
		}
	}

	void OnMouseDrag(){
		if (grabbing) {
			TouchPos();
			spring.connectedAnchor = touchPos;
		}
	}

	void OnMouseUp(){
		if (grabbing) {
			TouchPos();
			rigidbody2D.drag = 0;
			rigidbody2D.velocity = Vector2.zero;
			rigidbody2D.isKinematic = true;
			spring.enabled = false;
			grabbing = false;
			// The level checks the slot under the finger, and places the chip there when it is right.
			if (!lvl1.SoltarFicha(gameObject, touchPos)) {
				transform.position = startposition;
			}
		}
	}

	void TouchPos(){
		Vector3 mousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, levelpos.z));
		touchPos = new Vector2(mousePos.x, mousePos.y);
	}
}
