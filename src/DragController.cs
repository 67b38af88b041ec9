/*
 * Lets the player drag this object with a SpringJoint2D. OnMouseDown grabs it when a raycast at
 * the pointer hits a body with this object's name, OnMouseDrag moves the spring's anchor to the
 * pointer, and OnMouseUp releases it and puts it back at startposition. RestartPosition, called
 * from outside, stops a drag at once, and its resetposition flag makes the next OnMouseUp skip
 * both the release and the snap back.
 */
using UnityEngine;

public class DragController : MonoBehaviour {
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
	public Vector2 startposition;
	private bool resetposition=false; 

	// Use this for initialization
	void Start () {
		spring = gameObject.GetComponent<SpringJoint2D>();
		GameObject fondo=GameObject.Find("fondo_level2");
		// Only the z of this camera-to-background offset is used, as the depth for turning pointer
		// positions into world points.
		levelpos=fondo.transform.position - Camera.main.transform.position;
	}

	void OnMouseDown(){
		
		//grab ball
		Vector3 mousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, levelpos.z));
		touchPos = new Vector2(mousePos.x, mousePos.y);
		if (!grabbing && !ballout && !(bool)pickobj) {
			hit = Physics2D.Raycast(mousePos, new Vector2(0,0));
			// A raycast with zero direction works as a point test. Matching by name stops a press
			// on one draggable from grabbing another.
			if (hit.rigidbody != null && hit.transform.name == gameObject.name && (bool)hit.rigidbody.rigidbody2D) {
				spring.connectedAnchor = touchPos;
                resetposition=false; 
				hit.rigidbody.rigidbody2D.transform.position = touchPos;

				pickobj = hit.transform;
				hit.rigidbody.rigidbody2D.drag = 20;
				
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
				
				spring.connectedAnchor = touchPos;
				
			}
		}
	}
	
	void OnMouseUp()
	{
		if(!resetposition){
		if(grabbing && (bool)pickobj)
		{
			hit.rigidbody.rigidbody2D.drag = 0;
				hit.rigidbody.rigidbody2D.isKinematic = true;
			pickobj = null;
			
			spring.enabled=false;
			grabbing=false;
		 }
		// The object snaps back to startposition on every release, unless RestartPosition ran
		// first.
		gameObject.transform.position = startposition;
		}
	}


	public void RestartPosition()
	{
		resetposition = true;
		gameObject.GetComponent<Rigidbody2D> ().velocity = Vector3.zero;
		pickobj = null;
		
		hit.rigidbody.rigidbody2D.drag = 0;
		spring.enabled=false;
		grabbing=false;
		gameObject.transform.position = startposition;
	}

}
