using UnityEngine;

public class SpawnerEnemyLengua1 : MonoBehaviour {

	// Array with diferent kind of Enemies
	public GameObject[] enemies;
    public GameObject[] markers;
	// Time between spawns
	public float spawnTime = 5f;
	// Time before the first spawn
	public float spawnDelay = 3f;
    
	// Use this for initialization
	void Start ()
	{
		// Call Spawn over and over again each spawnTime seconds, but first wait for spawnDelay
		InvokeRepeating ("Spawn", spawnDelay, spawnTime);
	}

	void Spawn () {
		
        Random.seed = Random.Range(0,10000);
        //generar numero y escoger, izq o der
        int indexMarker = Random.Range(0, markers.Length);
        int direction = 0;
        // Markers 0 and 2 spawn enemies[0] facing direction 0; all others spawn enemies[1], so
        // enemies needs two entries.
        if ( (indexMarker == 0) || (indexMarker == 2) )
            direction = 0;
        else
            direction = 1;
        
		GameObject enemy = (GameObject)Instantiate ( enemies[direction] ,
                                                     markers[indexMarker].GetComponent<Transform>().position,
                                                     transform.rotation);
        // Every enemy prefab needs an EnemyLengua1 component.
        enemy.GetComponent<EnemyLengua1>().direction = direction;
        
        // All child particle systems replay on every spawn.
        foreach (ParticleSystem particle in GetComponentsInChildren<ParticleSystem>())
        {
            particle.Play();
        }
	}
}
