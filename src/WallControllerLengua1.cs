using UnityEngine;

public class WallControllerLengua1 : MonoBehaviour
{
	public GameObject WallRight;
	public GameObject WallLeft;
	// Use this for initialization
	void Start ()
	{
        // Holds the spawned copies from here on, so SelfDestroy removes them rather than the
        // prefabs.
        WallRight = (GameObject)Instantiate(WallRight);
        WallLeft = (GameObject)Instantiate(WallLeft);
    }
    
    public void SelfDestroy()
    {
        Destroy(WallRight);
        Destroy(WallLeft);
        Destroy(this.gameObject);
    }

	// Update is called once per frame
	void Update ()
	{

	}
}
