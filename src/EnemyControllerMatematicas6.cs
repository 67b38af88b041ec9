/*
 * Controls an enemy with a random sprite and a life count. TakeDamage subtracts points and calls
 * Die at zero or below. Die plays an explosion sound only while the enemy is left of the right
 * screen edge, spawns an effect and destroys the enemy. Bullets touching its trigger are
 * destroyed.
 */
using UnityEngine;

public class EnemyControllerMatematicas6 : MonoBehaviour {
	public int enemyType;
	public int lifes;
	public Sprite[] sprites;
	public LevelControllerMatematicas6 level;
	public GameObject GEEffectDie;

	private float distance;
	private Vector3 right;

	private void Start () {
		this.gameObject.GetComponent<SpriteRenderer>().sprite = this.sprites[(int)UnityEngine.Random.Range(0, this.sprites.Length)];
	
		GameObject background = GameObject.Find("fondo_level");
		distance = background.transform.position.z - Camera.main.transform.position.z;
		right = Camera.main.ViewportToWorldPoint(new Vector3(1.0f, 0.5f, distance));
	}

	public void Die(){
		Vector3 left = this.transform.position;
		if(left.x < right.x){
			level.audioManager.PlayFX("Explosion");
		}
		Instantiate(GEEffectDie, this.transform.position, Quaternion.identity);
		Destroy(this.gameObject);
	}
	
	public void TakeDamage(int point){
		this.lifes -= point;
		// Example: with lifes 2, TakeDamage(3) leaves -1 and the enemy dies.
		if(lifes <= 0){
			this.Die();
		}
	}

	private void OnTriggerEnter2D(Collider2D collision){
		if(collision.gameObject.name.Equals("BulletMatematicas6(Clone)")){
			collision.gameObject.GetComponent<bulletControllerMatematicas6>().Die();
		}
	}
}
