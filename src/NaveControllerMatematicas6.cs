using System;
using UnityEngine;

public class NaveControllerMatematicas6 : MonoBehaviour {
 
	public GameObject bullet;
	public GameObject jump;
	public GameObject shoot;
	public LevelControllerMatematicas6 level;
	private float x;
	 
	
	public enum starEffect {
		SLOW,
		FAST,
		LIFE,
		NumberOfTypes
	};
	

	// Use this for initialization
	void Start () {
		// The ship is pinned at 8% from the left edge and mid-height of the viewport, keeping its
		// own depth from the camera so the point lands on its plane.
		float dist = (gameObject.transform.position - Camera.main.transform.position).z;
		transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.08f, 0.5f, dist));

		// Stored so Update can hold the ship at this x for the rest of its life.
		x = transform.position.x;
		
		// The prefab fields are overwritten with the scene instances, so OnDestroy destroys the
		// instances rather than the prefabs.
		jump = (GameObject) Instantiate(jump); //Creamos el botón de salto
		jump.name = "JumpButton";
		jump.GetComponent<JumpControllerMatematicas6>().nave = gameObject;
		shoot= (GameObject) Instantiate(shoot); //Creamos el botón de disparo
		shoot.name = "ShootButton";
		shoot.GetComponent<ShootControllerMatematicas6>().nave = gameObject;
	}
	
	void OnDestroy()
	{
		Destroy(jump);
		Destroy(shoot);
	}

	// Update is called once per frame
	void Update () {
		// Physics may push the ship sideways on collisions; resetting x every frame leaves only
		// vertical motion.
		transform.position = new Vector2(x,transform.position.y); //Hacemos que el personaje no avance en x, parece que está quieto
	}

	void OnCollisionEnter2D(Collision2D collision){

		// Matching is by exact instance name, so a renamed or differently spawned enemy is not
		// detected here.
		if (collision.gameObject.name.IsEqual("Enemy1Matematicas6(Clone)")) //Si colisiona con un enemigo, muere
		{
			collision.gameObject.GetComponent<EnemyControllerMatematicas6>().TakeDamage(999);
			level.FailExercise(this.gameObject);
		}
		else if (collision.gameObject.name.IsEqual("BubbleMatematicas6(Clone)")) //Si colisiona con una burbuja...
		{
			TakeBubble(collision.gameObject, collision.gameObject.GetComponent<BubbleControllerMatematicas6>().value);
		}
	}

	public void Jump(Vector2 jumpForce)
	{
		if (!level.waitToFinish)
		{
			// Zeroing velocity first makes every jump the same height; while falling, the added
			// force would otherwise be cancelled by the downward speed.
			rigidbody2D.velocity = Vector2.zero; //Reseteamos la velocidad para que siempre salte con la misma fuerza, sino no sube si cae
			rigidbody2D.AddForce(jumpForce);
		}

	}

	public void TakeBubble(GameObject Burbuja, string value)
	{
		// A correct answer clears all bubbles; a wrong one only makes the touched bubble die with
		// the fail effect.
		if (level.TakeBubble(value))
		{
			//Instanciamos explosion
			Instantiate(level.hitParticle, Burbuja.transform.position, Quaternion.identity);
			level.DestruyeBurbujas();
			Destroy(Burbuja);
		}
		else
		{
			Instantiate(level.failParticle, Burbuja.transform.position, Quaternion.identity);
			Burbuja.GetComponent<BubbleControllerMatematicas6>().Die();
		}
	}


	public void TakeStar()
	{
		// Range with ints excludes the upper bound, so this yields 0, 1 or 2 with equal chance,
		// matching the three cases below.
		int effectToAdd = UnityEngine.Random.Range(0, (int)starEffect.NumberOfTypes);
		// While another effect is active the star is spent with no effect.
		if (!level.effectNow)
		{
			switch (effectToAdd)
			{
				case 0:
					SlowEffect();
					break;
				case 1:
					FastEffect();
					break;
				case 2:
					LifeEffect();
					break;
			}
		}

	}

	private void SlowEffect()
	{
		level.SlowSpeed();
	}
	private void FastEffect()
	{
		level.AumentedSpeed();
	}
	private void LifeEffect()
	{
		// With 3 lives the life is swapped for slow or fast at 50/50, so those two keep equal odds
		// to each other.
		if (level.GEInstantiateHeartController.GetComponent<HeartsController>().actualLives == 3) //Si las vidas ya están llenas cambiamos el efecto
		{
			int effectToAdd = UnityEngine.Random.Range(0, 2);
			if (effectToAdd == 0)//Mantienen la misma proporción
				SlowEffect();
			else
				FastEffect();
		}
		else
		{
			level.GetLife();
		}
	}


}
