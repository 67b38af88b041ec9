using UnityEngine;
using System.Collections;

/// <summary>
/// An enemy of the Lengua 1 levels: walks left (direction 0) or right (direction 1), the Saltarin
/// kind jumping now and then, and pushes the player away on touching it.
/// </summary>
public class EnemyLengua1 : MonoBehaviour
{
	public int direction = 0;
	public TipoEnemigoLengua tipo = TipoEnemigoLengua.Normal;
	public float moveSpeed = 2f;
	public float jumpForce = 300f;
	public float timeBetweenJumps = 2f;
	public Vector2 push = new Vector2(6f, 4f);		// Velocity given to the player, away from the enemy.
	public float timeToDestroy = 12f;

	AudioManager AudioManager;

	void Start ()
	{
		AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
		if (direction == 0)
		{
			Vector3 theScale = transform.localScale;
			theScale.x *= -1;
			transform.localScale = theScale;
		}
		if (tipo == TipoEnemigoLengua.Saltarin)
		{
			InvokeRepeating("Jump", timeBetweenJumps, timeBetweenJumps);
		}
		Destroy(gameObject, timeToDestroy);
	}

	void FixedUpdate ()
	{
		rigidbody2D.velocity = new Vector2((direction == 0 ? -1 : 1) * moveSpeed, rigidbody2D.velocity.y);
	}

	void Jump ()
	{
		rigidbody2D.AddForce(Vector2.up * jumpForce);
		AudioManager.PlayFX("SaltoEnemigo");
	}

	void OnCollisionEnter2D (Collision2D col)
	{
		PlayerControlLengua1 player = col.gameObject.GetComponent<PlayerControlLengua1>();
		if (player != null)
		{
			AudioManager.PlayFX("ColisionBicho");
			float side = Mathf.Sign(player.transform.position.x - transform.position.x);
			player.TakeDamage(new Vector3(side * push.x, push.y, 0));
		}
	}
}
