using UnityEngine;

public class ScrollControllerMatematicas6 : MonoBehaviour {

    public float speed;
	public float val;
	public LevelControllerMatematicas6 level;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


			// Offset grows by speed*val every frame, so scroll speed depends on frame rate.
			renderer.material.mainTextureOffset = new Vector2 (renderer.material.mainTextureOffset.x + speed*val,0);

		

	    
	}

  

}
