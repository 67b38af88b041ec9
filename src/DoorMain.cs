using UnityEngine;

public class DoorMain : MonoBehaviour {
	
	// Use this for initialization
	private SpriteRenderer door;
	private float alpha;
	private bool up;
	private void Start () {
		door = this.gameObject.GetComponent<SpriteRenderer>();
	}

	// Update is called once per frame
	private void Update () {
		if(alpha>=1){
			up=false;
		}
		// Alpha starts at 0, so the first fade goes up.
		if(alpha<=0){
			up=true;
		}
		if(up){
			// About 100 frames per fade, so speed depends on frame rate.
			alpha = alpha + 0.01f;
		}
		else {
			alpha = alpha - 0.01f;
		}
		door.color = new Color (1.0f, 1.0f, 1.0f, alpha);
	}

}
