using System;
using UnityEngine;

public class bulletControllerMatematicas6 : MonoBehaviour {

	
	public Vector2 force;
	public int damage;
	
	private float distance;
	private Vector3 right;

	// Use this for initialization
	void Start () {
	
		// Force is applied once at spawn; the bullet then coasts.
		rigidbody2D.AddForce(force);
		
		GameObject background = GameObject.Find ("fondo_level");
		
		// Right edge of the screen computed on the background's depth plane, for the bubble check
		// below.
		distance = (background.transform.position - Camera.main.transform.position).z;
		
		right = Camera.main.ViewportToWorldPoint (new Vector3 (1, 0.5f, distance));
		
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnCollisionEnter2D(Collision2D collision){
		
		//cuando colisiona con un objeto le sacamos sus puntos de vida
		if (collision.gameObject.name.IsEqual("Enemy1Matematicas6(Clone)")) {
			collision.gameObject.GetComponent<EnemyControllerMatematicas6>().TakeDamage(damage);
			
		}
		else if(collision.gameObject.name.IsEqual("BubbleMatematicas6(Clone)"))
		{
			// Bubbles are popped only left of the right screen edge, so bullets cannot hit
			// bubbles not yet on screen.
			if (transform.position.x < right.x)
			{
			    collision.gameObject.GetComponent<BubbleControllerMatematicas6>().Die();
			}
		}
        else if (collision.gameObject.name.StartsWith("BubblePotencia"))
        {
            // Bubble-power objects are removed through their parent, so the collider is expected
            // to be a child.
            Destroy(collision.transform.parent.gameObject);
        }
        else if (collision.gameObject.name.IsEqual("StarMatematicas6(Clone)"))
		{
			collision.gameObject.GetComponent<StarControllerMatematicas6>().Die();
		}
			

		// Any hit other than another bullet destroys this bullet.
		if (!collision.gameObject.name.IsEqual("BulletMatematicas6(Clone)")) { 
			//nos cargamos la bala si no toca otra bala
			Die ();
		}
	}
	
	public void Die(){
		Destroy (gameObject);
	}
	
}
