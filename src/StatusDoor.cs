using UnityEngine;

/// <summary>
/// Holds only an open or closed flag; doors start closed unless set otherwise.
/// </summary>
public class StatusDoor : MonoBehaviour {

	public bool ClosedDoor = true;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
