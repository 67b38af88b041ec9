using UnityEngine;

/// <summary>
/// Bobs the camera up and down by 0.25 around its rest position while no screen change is pending.
/// </summary>
public class CameraController : MonoBehaviour {

	public float journeyTime = 120.0f;
	private Vector3 targetstart;
	private Vector3 targetfinal;
	private bool xstart;
	float startTime;
	float fracComplete;
	public bool waitChangeCamera;

	// Use this for initialization
	void Start () {
		RefreshPosition ();
	}

	public void RefreshPosition()
	{
		// Rest position is taken now, so call this again after each jump to a new marker.
		targetstart=new Vector3(transform.position.x,transform.position.y+0.25f,transform.position.z);
		targetfinal=new Vector3(transform.position.x,transform.position.y-0.25f,transform.position.z);
		startTime = Time.time;
		waitChangeCamera = false; // si ha llegado aqui, a la posicion de origen, reset
	}

	// Update is called once per frame
	void Update () {
		
		if (!waitChangeCamera) {
			if (xstart) {
				// The 0.02 margin stops the motion before the target, so the direction flips
				// instead of stalling at the end.
				if (transform.position.y < targetstart.y - 0.02f) {
					// 0 at beginning and 1 when we’re there
					fracComplete = (Time.time - startTime) / journeyTime;
					transform.position = Vector3.Slerp (transform.position, targetstart, fracComplete);
				} else {
					startTime = Time.time;
					xstart = false;
				}

			} else {
				if (transform.position.y > targetfinal.y + 0.02f) {

					fracComplete = (Time.time - startTime) / journeyTime;
					transform.position = Vector3.Slerp (transform.position, targetfinal, fracComplete);
					
				} else {
					startTime = Time.time;
					xstart = true;
				}
			
			}
		}
	}
}
