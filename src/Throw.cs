using UnityEngine;

/// <summary>
/// The slingshot of Bit Sílabas II, added to each fruit by Distribution. The fruit is grabbed in the
/// bag and pulled back, no farther than maxStretch from where it rests; on release the spring that
/// Distribution prepared pulls it toward the bag, and once it stops gaining speed the spring lets go
/// and the fruit flies on with the speed it had. bagtrigger tells when it leaves the bag (fruitout)
/// and when it is back in it (centertriggeron), a DistributionTrigger when it leaves the level
/// (levelout: back to the bag), a hippo when it eats it.
/// </summary>
public class Throw : MonoBehaviour {

	public int acentuacion;
	public Distribution dist;
	public bool grabbing;
	public Vector3 initialpos;
	public bool fruitout;
	public bool centertriggeron;
	public bool levelout;
	public float maxStretch = 1.5f;

	private bool lanzada;
	private Vector2 prevVelocity;

	void Start () {
		initialpos = transform.position;
		foreach (HipposTrigger hippo in FindObjectsOfType(typeof(HipposTrigger))) hippo.thr = this;
		foreach (bagtrigger bag in FindObjectsOfType(typeof(bagtrigger))) bag.thr = this;
		foreach (DistributionTrigger limite in FindObjectsOfType(typeof(DistributionTrigger))) limite.thr = this;
	}

	void Update () {
		if (levelout) {
			levelout = false;
			fruitout = false;
			Parar();
			transform.position = initialpos;
		}
		if (centertriggeron) {
			centertriggeron = false;
			if (!lanzada) Parar();
		}
	}

	void FixedUpdate () {
		if (lanzada && dist.spring.enabled) {
			Vector2 v = rigidbody2D.velocity;
			if (prevVelocity.sqrMagnitude > 0 && Vector2.Dot(v, prevVelocity) < prevVelocity.sqrMagnitude) {
				dist.spring.enabled = false;
				rigidbody2D.velocity = prevVelocity;
				lanzada = false;
			} else {
				prevVelocity = v;
			}
		}
	}

	void Parar () {
		lanzada = false;
		dist.spring.enabled = false;
		rigidbody2D.velocity = Vector2.zero;
	}

	void OnMouseDown () {
		if (!fruitout && !dist.lvl1lengua2.waitToFinish) {
			Parar();
			rigidbody2D.isKinematic = true;
			grabbing = true;
		}
	}

	void OnMouseDrag () {
		if (grabbing) {
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, dist.levelpos.z));
			Vector2 tiron = new Vector2(mousePos.x - initialpos.x, mousePos.y - initialpos.y);
			if (tiron.magnitude > maxStretch) tiron = tiron.normalized * maxStretch;
			transform.position = new Vector3(initialpos.x + tiron.x, initialpos.y + tiron.y, transform.position.z);
		}
	}

	void OnMouseUp () {
		if (grabbing) {
			grabbing = false;
			rigidbody2D.isKinematic = false;
			dist.spring.connectedAnchor = initialpos;
			dist.spring.enabled = true;
			prevVelocity = Vector2.zero;
			lanzada = true;
			dist.PlayFX("Lanzar");
		}
	}
}
