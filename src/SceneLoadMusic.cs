using UnityEngine;

/**
 * Clase creada para añadir los sonidos a la escena loading. Existe otro objeto en la escena que maneja todo los sonidos con singleton.
 */
public class SceneLoadMusic : MonoBehaviour {
	
	public AudioClip SiguienteSound;//Variable que guarda el sonido siguiente con el clip de audio
	public AudioClip AnteriorSound;///Variable que guarda el sonido anterior con el clip de audio
	
	/*
	 * Busca los objetos para addFX con sonidos. 
	 */
	void Start () {
		GameObject audiofx = GameObject.Find("SoundManagerBackGround");
		
		// The named clips are registered with the shared audio manager so other scenes can play
		// them by key; the SoundManagerBackGround object must already exist in the scene.
		audiofx.GetComponent<AudioManager>().AddFX("Siguiente", SiguienteSound, 1.0f);
		audiofx.GetComponent<AudioManager>().AddFX("Anterior", AnteriorSound, 1.0f);
	}
	
	// Update is called once per frame
	void Update () {	
	}
}
