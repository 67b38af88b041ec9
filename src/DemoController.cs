using UnityEngine;

public class DemoController : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Re-pinned every frame to the top-right corner of the viewport, so it follows the camera.
        float distance = (transform.position - Camera.main.transform.position).z;
		transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1f, 1f, distance));
    }
}
