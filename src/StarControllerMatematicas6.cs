/*
 * Spins a star with random torque on each physics step and destroys it on touching the ship, a top
 * or bottom collider or a bullet, while the level is not waiting to finish.
 */
using UnityEngine;

public class StarControllerMatematicas6 : MonoBehaviour
{

    public LevelControllerMatematicas6 level;
    public GameObject GEEffectDie; //Efecto cuando la estrella muere.

    void FixedUpdate()
    {
        // Torque is random between 0 and half of level.speed, so stars spin faster as the level
        // speeds up.
        gameObject.rigidbody2D.AddTorque(Random.Range(0f, .5f*level.speed)); //Le aplicamos un pequeño giro a todas las estrellas
    }

    public void Die()
    {
        // Lets the level spawn a new star once this one is gone.
        level.canStarRespawn = true;
        Instantiate(GEEffectDie, transform.position, Quaternion.identity);
        Destroy(this.gameObject);
    }

    void OnTriggerEnter2D(Collider2D collision)
    {

		if (!level.waitToFinish)
		{
		    if (collision.gameObject.name.IsEqual("NaveMatematicas6"))
			{
			    // The ship gets a random effect before the star is destroyed.
			    collision.GetComponent<NaveControllerMatematicas6>().TakeStar();
			    Die();
			}
			else if (collision.name.IsEqual("ColliderTopMatematicas6(Clone)") || collision.name.IsEqual("ColliderBottomMatematicas6(Clone)"))
			{
			    Die();
			}
			else if (collision.name.StartsWith("Bullet"))
			{
			    collision.GetComponent<bulletControllerMatematicas6>().Die();
			    Die();
			}
		}

    }

}
