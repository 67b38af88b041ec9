/*
 * Drives one asteroid. It picks a random sprite on wake, spins by random torque scaled by the
 * level's speed, and reacts to trigger contacts. A bullet hit nudges the GEAsteroid object right,
 * plays an impact sound, spawns sparks and removes the bullet. After 0.3 seconds it resets the
 * speed through SpeedControllerMatematicas6, using the level's fast or slow flags. Touching the
 * ship fails the exercise, and touching bubbles, enemies or other asteroids kills them.
 */
using UnityEngine;
using System.Collections;

public class AsteroidControllerMatematicas6 : MonoBehaviour {
	public LevelControllerMatematicas6 level;
	public Sprite[] sprites;
	public GameObject GEAsteroid;
	public GameObject Estela;
	public GameObject GEEffectDie;

	private void Awake(){
		// Range with int arguments excludes the upper bound, so the index stays within 0 to
		// Length-1; an empty sprites array would throw.
		this.gameObject.GetComponent<SpriteRenderer>().sprite = this.sprites[(int)UnityEngine.Random.Range(0, this.sprites.Length)];
	}

	private void FixedUpdate () {
		this.gameObject.rigidbody2D.AddTorque(UnityEngine.Random.Range(0f, 0.5f*level.speed));
	}

	public void Die(){
		Instantiate(GEEffectDie, this.transform.position, Quaternion.identity);
		Destroy(this.Estela);
		Destroy(this.gameObject);
		Destroy(this.transform.parent.gameObject);
	}

	private void OnTriggerEnter2D(Collider2D collision){
		if(collision.gameObject.name.Equals("BulletMatematicas6(Clone)")){
			// Cancelling first stops any running tween on GEAsteroid, so repeated hits restart the
			// nudge instead of stacking moves.
			LeanTween.cancel(this.GEAsteroid);
			LeanTween.moveX(this.GEAsteroid, this.GEAsteroid.gameObject.transform.position.x + 0.05f, 0.3f);
			level.audioManager.PlayFX("ImpactoMeteorito");
			Instantiate(level.ChispasGolpe, collision.gameObject.transform.position, Quaternion.identity);
			collision.gameObject.GetComponent<bulletControllerMatematicas6>().Die();

			StartCoroutine(SetVelocity(0.3f));
		}else if(collision.gameObject.name.StartsWith("NaveMatematicas6")){
			Instantiate(level.ParticulasGolpe, level.Nave.transform.position, Quaternion.identity);
			this.Die();
			level.FailExercise(this.gameObject);
		}else if(collision.gameObject.name.StartsWith("BubblePotencia")){
			collision.gameObject.GetComponent<BubbleControllerMatematicas6>().Die();
		}else if(collision.gameObject.name.StartsWith("Enemy")){
			collision.gameObject.GetComponent<EnemyControllerMatematicas6>().Die();
		}else if(collision.gameObject.name.StartsWith("Asteroid")){
			collision.gameObject.GetComponent<AsteroidControllerMatematicas6>().Die();
		}
	}

	private IEnumerator SetVelocity(float sec){
		yield return new WaitForSeconds(sec);		
		if(level.fastmoment){
			this.GEAsteroid.gameObject.GetComponent<SpeedControllerMatematicas6>().SetVelocity(3);
		}else if(level.slowmoment){
			this.GEAsteroid.gameObject.GetComponent<SpeedControllerMatematicas6>().SetVelocity(4);
		}else{
			this.GEAsteroid.gameObject.GetComponent<SpeedControllerMatematicas6>().SetVelocity(0);
		}
	}

}
