/*
 * Handles trigger contacts for one segment of a moving letter body. On touching an object named
 * GEBurrowPosition, the segment hides itself and its children and destroys itself. A segment
 * marked tail that earlier touched GEDoorController remembers that door and closes it. When that
 * tail reaches the burrow, it passes the door to the level controller's FinishCorrectAnswer.
 */
using UnityEngine;

public class LetrisBodyLengua5 : MonoBehaviour {

    public bool tail;
	public LevelControllerLengua5 levelControllerLengua5;
    private GameObject GEDoorSelected;
    public Vector3 targetFinal;
	// Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D other)
    {
		if (other.gameObject.name.Equals ("GEBurrowPosition")) {			
			this.gameObject.GetComponent<Renderer> ().enabled = false;
						if (transform.childCount > 0) {				
								foreach (Transform child in transform) {						
										child.gameObject.GetComponent<Renderer> ().enabled = false;				
								}			
						}
						if (tail) {
								levelControllerLengua5.FinishCorrectAnswer (GEDoorSelected);
						}

                        Destroy(this.gameObject); 
				} 	
			
		if(other.gameObject.name.Equals("GEDoorController") && tail)
        {
            // A segment that also carries HeadFollowLineControllerLengua5 forces the door shut
            // instead of using the 0.5 close.
            if (this.GetComponent<HeadFollowLineControllerLengua5>() == null)
            {
                GEDoorSelected = other.gameObject;
                other.gameObject.GetComponent<DoorControllerLengua5>().CloseDoor(0.5f);
            }
            else
            {
				GEDoorSelected= other.gameObject; 
                other.gameObject.GetComponent<DoorControllerLengua5>().ForceCloseDoor();
            }

        }
    }
}
