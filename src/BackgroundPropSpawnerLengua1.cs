using UnityEngine;
using System.Collections;

/// <summary>
/// Spawns the bubbles of a Lengua 1 level from either side of the screen: each shows one of values,
/// every wantedEvery-th one the piece wanted next (values[value]), floats across and is destroyed
/// after timeToDestroyBall seconds.
/// </summary>
public class BackgroundPropSpawnerLengua1 : MonoBehaviour
{
	public Rigidbody2D backgroundProp;		// The bubble prefab, tagged Ball, with a child TextMesh.
	public float leftSpawnPosX;
	public float rightSpawnPosX;
	public float minSpawnPosY;
	public float maxSpawnPosY;
	public float minTimeBetweenSpawns = 1f;
	public float maxTimeBetweenSpawns = 2f;
	public float minSpeed = 1f;
	public float maxSpeed = 2f;
	public int wantedEvery = 2;

	public GameObject level;
	public int timeToDestroyBall = 10;
	public string[] values;
	public int value = 0;				// Index in values of the piece wanted next.

	int spawned = 0;

	void Start ()
	{
		StartCoroutine(Spawn());
	}

	IEnumerator Spawn ()
	{
		yield return new WaitForSeconds(Random.Range(minTimeBetweenSpawns, maxTimeBetweenSpawns));

		bool facingLeft = Random.Range(0, 2) == 0;
		float posX = facingLeft ? rightSpawnPosX : leftSpawnPosX;
		float posY = Random.Range(minSpawnPosY, maxSpawnPosY);
		Rigidbody2D propInstance = Instantiate(backgroundProp, new Vector3(posX, posY, transform.position.z), Quaternion.identity) as Rigidbody2D;

		// The wanted piece keeps coming up; the others are any piece of the word.
		spawned++;
		string text = (spawned % wantedEvery == 0) ? values[value] : values[Random.Range(0, values.Length)];
		propInstance.GetComponentInChildren<TextMesh>().text = text;

		float speed = Random.Range(minSpeed, maxSpeed);
		propInstance.velocity = new Vector2(facingLeft ? -speed : speed, 0);
		Destroy(propInstance.gameObject, timeToDestroyBall);

		StartCoroutine(Spawn());
	}
}
