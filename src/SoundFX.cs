/*
 * Pairs an audio clip with a name and volume; not a MonoBehaviour.
 */
using UnityEngine;

public class SoundFX {
	public string nombre;
	public AudioClip clip;
	public float volumen;
}
