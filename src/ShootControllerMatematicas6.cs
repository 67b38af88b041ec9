/*
 * Places the shoot button near the bottom-right of the viewport. Shooting spawns a bullet ahead of
 * the ship and shows the pressed sprite, and SoltarBoton restores the released one.
 */
using UnityEngine;

public class ShootControllerMatematicas6 : MonoBehaviour {

	public GameObject bullet;
	public GameObject nave;
	private bool canShoot = true;
	public float timeShoot;
	public Sprite spriteOn;
	public Sprite spriteOff;
	public float DistanciaDeLaNave = 0.3f;
	public float AlturaYDisparo;

	public float distance;

	// Use this for initialization
	void Start () {

		distance = (gameObject.transform.position - Camera.main.transform.position).z;
		transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.95f,0.08f,distance));

	}
	

	
	public void SoltarBoton()
	{
        GetComponent<SpriteRenderer>().sprite = spriteOn;
	}



	public void Shooting()
	{
		if (nave != null)
		{
            GetComponent<SpriteRenderer>().sprite = spriteOff;

			// x is the ship's centre plus half its rendered width plus DistanciaDeLaNave, so the
			// bullet appears past the ship's right edge; y is raised by AlturaYDisparo.
			Vector3 positionBullet = new Vector3(nave.transform.position.x + (nave.transform.renderer.bounds.size.x/2) + DistanciaDeLaNave, nave.transform.position.y + AlturaYDisparo, nave.transform.position.z);

			Instantiate (bullet, positionBullet, nave.transform.rotation);
		}
		else
		{
            // Without a ship nothing is fired and the button keeps its released look.
            GetComponent<SpriteRenderer>().sprite = spriteOn;
		}
	}





}
