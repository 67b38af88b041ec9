/*
 * Unity component that holds a Texto object and two sprites, assignable in the Inspector; it
 * defines no behavior.
 */
using UnityEngine;

public class TextoMatematicas2 : MonoBehaviour {
	public GameObject Texto;
	public Sprite SpriteFeliz;
	public Sprite SpriteNormal;

}
