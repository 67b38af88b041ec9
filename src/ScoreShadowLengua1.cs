/*
 * Places this object 0.16 world units left of guiCopy when it wakes, matching guiCopy's y and z.
 */
using UnityEngine;

public class ScoreShadowLengua1 : MonoBehaviour {
    
    public GameObject guiCopy;
    
    void Awake () {
        Vector3 pos = transform.position;
        pos = new Vector3(guiCopy.transform.position.x - 0.16f, guiCopy.transform.position.y , guiCopy.transform.position.z );
        transform.position = pos;
	}
}
