/*
 * Lets the player drag this object sideways with the mouse. A press that raycasts onto this object
 * enables a SpringJoint2D whose anchor follows the pointer, and releasing makes the body kinematic
 * again and disables the spring; grabbing and pickobj keep the press, drag and release steps in
 * order.
 */
using UnityEngine;

public class DragControllerMatematicas5: MonoBehaviour {
		private Vector3 screenPoint;
		private Vector3 scanPos;
		private Vector3 offset;
		public bool grabbing;
		private Vector2 touchPos;
		private SpringJoint2D spring;
		private RaycastHit2D hit;
		public bool ballout;
		private Transform pickobj;
		private Vector3 levelpos;
		public bool levelout;
		public Vector2 startposition;
		private bool resetposition;

		public float speed = 0.5f;

		void Start () {
				spring = gameObject.GetComponent<SpringJoint2D> ();
				GameObject cielo = GameObject.Find ("cielo_matematicas5");
				// Only the z of this offset is used, as the depth at which screen points are
				// projected into the world.
				levelpos = cielo.transform.position - Camera.main.transform.position;
				startposition.y = 12.87171f;
		}

		void OnMouseDown () {

				Vector3 mousePos = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, levelpos.z));
				// The y is pinned to startposition.y, so the anchor moves only along x.
				touchPos = new Vector2 (mousePos.x, startposition.y);

				if (!grabbing && ballout == false && !pickobj) {
						// A zero direction only finds colliders under the pointer.
						hit = Physics2D.Raycast (mousePos, new Vector2 (0, 0));
						if (hit.rigidbody != null && hit.transform.name == gameObject.name) {
								if (hit.rigidbody.rigidbody2D) {
										spring.connectedAnchor = touchPos;
										resetposition = false;
										hit.rigidbody.rigidbody2D.transform.position = touchPos;
										pickobj = hit.transform;
										// High drag slows the body so it settles toward the
										// anchor.
										hit.rigidbody.rigidbody2D.drag = 20;
										hit.rigidbody.rigidbody2D.isKinematic = false;
										spring.frequency = speed;
										spring.enabled = true;
										grabbing = true;
								}
						}
				}
		}

		void OnMouseDrag () {

				if (grabbing) {
						Vector3 mousePos2 = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, levelpos.z));
						touchPos = new Vector2 (mousePos2.x, startposition.y);
						if (spring.enabled == true) {
								spring.connectedAnchor = touchPos;
								spring.frequency = speed;
						}
				}
		}

		void OnMouseUp () {
				if (!resetposition &&  grabbing && pickobj) {
						// This reuses the hit from the press, so it acts on the body grabbed then.
						hit.rigidbody.rigidbody2D.drag = 0;
						hit.rigidbody.rigidbody2D.isKinematic = true;
						pickobj = null;
						spring.enabled = false;
						grabbing = false;
				}
		}
}
