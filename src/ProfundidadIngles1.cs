using UnityEngine;

public class ProfundidadIngles1: MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{ 
		// The particles draw on the Foreground sorting layer, above the sprites.
		particleSystem.renderer.sortingLayerName = "Foreground";
	}
}
