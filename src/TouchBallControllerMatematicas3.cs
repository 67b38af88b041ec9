/*
 * Passes mouse press, drag and release on this object to the custom handlers of the linked
 * BallControllerMatematicas3.
 */
using UnityEngine;

public class TouchBallControllerMatematicas3 : MonoBehaviour {

    public BallControllerMatematicas3 ballControllerMatematicas3;

    // Use this for initialization
    void Start () {
	
	}
	
    void OnMouseDown()
    {
        ballControllerMatematicas3.OnMouseDownCustom();
    }

    void OnMouseDrag()
    {
        ballControllerMatematicas3.OnMouseDragCustom();
    }

    void OnMouseUp()
    {
        ballControllerMatematicas3.OnMouseUpCustom();
    }

}
