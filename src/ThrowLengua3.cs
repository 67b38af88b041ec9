/*
 * Lets the player grab an asteroid and drag it on a spring. On press it point-casts at the touch
 * and finds the matching Comets entry by the number in the object's name. It then enables that
 * entry's SpringJoint2D anchored at the finger, raises drag, locks rotation, and lights a pulsing
 * glow with the Atraccion loop. Dragging moves the anchor, and release, or a set fail flag handled
 * in Update, undoes all of it.
 */
using UnityEngine;
using System;

public class ThrowLengua3 : MonoBehaviour {

	public Transform pickobj;
	private RaycastHit2D hit;
	private Vector2 touchPos, initialpos;
	
	public Vector2 prevpos;

	public Level1Lengua3 lvl1lengua3;
	public GameObject cdf;

	public bool grabbing;
	public bool AsteroidOut;
	public bool levelout;
	public bool fail;
	
	private SpriteRenderer Resplandor;
	public Sprite ResplandorSprite;

	/// <summary>
	/// Position in lvl1lengua3.Comets recorded at grab time; drag, release and fail all use it to
	/// reach the spring.
	/// </summary>
	private int asteroidindex;
	
	
	void Start () {
		cdf = GameObject.Find ("CampoDeFuerza");
		Resplandor = transform.Find("Resplandor").GetComponent<SpriteRenderer>();
		Resplandor.sprite = ResplandorSprite;
	}
	
	void Update () {
		// Setting fail from outside releases the grab on the next frame just as OnMouseUp does,
		// then clears the flag.
		if (fail) {
			grabbing = false;
			hit.rigidbody.rigidbody2D.fixedAngle = false;
			hit.rigidbody.rigidbody2D.drag = 0;
			pickobj = null; 
			cdf.GetComponent<ForceFieldTrigger>().thr = null;
			DesactivarResplandor();
			lvl1lengua3.Comets[asteroidindex].spring.enabled = false;
			fail = false;
		}
	}

	void ActivarResplandor () {
		Resplandor.enabled = true;
		Resplandor.color = new Color(Resplandor.color.r, Resplandor.color.g, Resplandor.color.b, 0);
		lvl1lengua3.AudioManager.SetToggle("Atraccion", true);
		// The alpha was zeroed above, so the tween fades the glow from 0 to 1 over 0.2 s and back,
		// repeating until cancelled.
		LeanTween.alpha(Resplandor.gameObject, 1.0f, 0.2f).setLoopPingPong();
	}
	
	void  DesactivarResplandor () {
		LeanTween.cancel(Resplandor.gameObject);
		lvl1lengua3.AudioManager.SetToggle("Atraccion", false);
		Resplandor.enabled = false;
	}
	
	void OnMouseDown () {
		if(!lvl1lengua3.waitToFinish){
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, lvl1lengua3.levelpos.z));
			touchPos = new Vector2 (mousePos.x, mousePos.y);
			if (!grabbing && !pickobj) {
				// A zero direction makes the raycast a point test at the touch position.
				hit = Physics2D.Raycast (mousePos, new Vector2(0,0));
					if (hit.rigidbody != null && hit.rigidbody.name.Substring(0, 8) == "Asteroid" && hit.rigidbody.rigidbody2D) {
						cdf.GetComponent<ForceFieldTrigger>().thr = this;
						hit.rigidbody.rigidbody2D.fixedAngle = true;
						pickobj = hit.rigidbody.transform;
						hit.rigidbody.rigidbody2D.drag = 20;
						for (int i = 0; i < lvl1lengua3.Comets.Count; i++){
							// The name is "Asteroid" followed by a number; the text from character
							// 8 on is the AsteroidNumber to match.
							if (lvl1lengua3.Comets[i].AsteroidNumber == Convert.ToInt32(hit.rigidbody.name.Substring(8))) {
								lvl1lengua3.Comets[i].spring.connectedAnchor = touchPos;
								lvl1lengua3.Comets[i].spring.enabled = true;
								asteroidindex = i;
							}
						}
						grabbing = true;
						ActivarResplandor();
					}
			}
		}

	}
	
	void OnMouseDrag () {
		if (grabbing) {
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, lvl1lengua3.levelpos.z));
			touchPos = new Vector2 (mousePos.x, mousePos.y);
			if (lvl1lengua3.Comets[asteroidindex].spring.enabled) {
				lvl1lengua3.Comets[asteroidindex].spring.connectedAnchor = touchPos;
			}
		}
	}
		
	//When you release mouse
	void OnMouseUp () {
		if (grabbing && pickobj) {
			DesactivarResplandor();
			hit.rigidbody.rigidbody2D.fixedAngle = false;
			hit.rigidbody.rigidbody2D.drag = 0;
			pickobj = null; 
			cdf.GetComponent<ForceFieldTrigger>().thr = null;
			lvl1lengua3.Comets[asteroidindex].spring.enabled = false;
			grabbing = false;
		}
	}
}
