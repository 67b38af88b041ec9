using UnityEngine;

public class FPSDisplayScript : MonoBehaviour
{
	private float timeA;
	public int fps;
	public int lastFPS;
	public GUIStyle textStyle;
	
	// Use this for initialization
	void Start () {
		timeA = Time.timeSinceLevelLoad;
		// Kept across scene loads so the counter stays on screen through level changes.
		DontDestroyOnLoad(this);
	}
	
	// Update is called once per frame
	void Update () {
		//Measure average frames per second
		if (Time.timeSinceLevelLoad - timeA <= 1)
		{
			fps++;
		}
		else
		{
			// Counts frames over just over one second; the added 1 includes the frame that closes
			// the window.
			lastFPS = fps + 1;
			timeA = Time.timeSinceLevelLoad;
			fps = 0;
		}

	}
	
	
	void OnGUI()
	{
		GUI.Label(new Rect (450,5,30,30), "" + lastFPS,textStyle);
	}
}
