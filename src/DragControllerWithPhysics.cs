/*
 * Drags this object through a SpringJoint2D the same way DragController does, but takes its depth
 * from fondo_level. On release it leaves the body wherever physics puts it instead of resetting
 * it. While held, fixedAngle stops rotation and a drag of 20 damps the pull toward the pointer.
 */
using UnityEngine;

public class DragControllerWithPhysics : MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 scanPos;
	private Vector3 offset;
	public bool grabbing;
	private Vector2 touchPos;
	private SpringJoint2D spring;
	private RaycastHit2D hit;
	public bool ballout = false;
	private Transform pickobj;
	private Vector3 levelpos;
	public bool levelout = false;

	// Use this for initialization
	void Start () {
		spring = gameObject.GetComponent<SpringJoint2D>();
		GameObject fondo=GameObject.Find("fondo_level");
		levelpos=fondo.transform.position - Camera.main.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){

		//grab ball
		Vector3 mousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, levelpos.z));
		touchPos = new Vector2(mousePos.x, mousePos.y);
		if (!grabbing && !ballout && !(bool)pickobj) {
			hit = Physics2D.Raycast(mousePos, new Vector2(0,0));
			if (hit.rigidbody != null && hit.transform.name == gameObject.name && (bool)hit.rigidbody.rigidbody2D) {
				hit.rigidbody.rigidbody2D.transform.position = touchPos;
				// The high drag keeps the spring from overshooting the pointer. OnMouseUp sets it
				// back to 0 and frees rotation.
				hit.rigidbody.rigidbody2D.drag = 20;
				hit.rigidbody.rigidbody2D.fixedAngle = true;
				pickobj = hit.transform;

				hit.rigidbody.rigidbody2D.isKinematic = false;
				spring.enabled = true;
				grabbing = true;
			}
		}
	}



	void OnMouseDrag(){
		if (grabbing) {
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, levelpos.z));
			touchPos = new Vector2(mousePos.x, mousePos.y);
			if (spring.enabled) {

				// Only the connected anchor moves, so the spring pulls the non-kinematic body
				// toward the pointer instead of placing it there directly.
				spring.connectedAnchor = touchPos;

			}
		}
	}

	void OnMouseUp()
	{
		if(grabbing && (bool)pickobj)
		{
			hit.rigidbody.rigidbody2D.fixedAngle = false;
			hit.rigidbody.rigidbody2D.drag = 0;
			pickobj = null;

			spring.enabled=false;
			grabbing=false;
		}
	}
}
