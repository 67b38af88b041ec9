using UnityEngine;

/// <summary>
/// A bubble of the Lengua 1 levels: touching the player hands it over to be checked, then it pops.
/// </summary>
public class BurbujaLengua1 : MonoBehaviour
{
	void OnTriggerEnter2D (Collider2D other)
	{
		PlayerControlLengua1 player = other.gameObject.GetComponent<PlayerControlLengua1>();
		if (player != null)
		{
			player.GetWord(this.gameObject);
			Destroy(this.gameObject);
		}
	}
}
