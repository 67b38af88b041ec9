using UnityEngine;

/**
 * Clase creada para mantener el objeto en escena siempre. 
 * (Para la aplicacion, música, ...)
 */
public class DontDestroy : MonoBehaviour {

	void Awake () {
		// The object and its children are kept across every scene load from now on.
		DontDestroyOnLoad(transform.gameObject);
	}
	
	// Update is called once per frame
	void Update () {	
	}
}
