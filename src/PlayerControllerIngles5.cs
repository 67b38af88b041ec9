/*
 * Swaps the SpriteRenderer's sprite by direction code: 0 shows spritepart2, 1 spritepart3, 2
 * spritepart4, 3 spritepart1, and any other value leaves it unchanged.
 */
using UnityEngine;

public class PlayerControllerIngles5 : MonoBehaviour {
		
	public Sprite spritepart1;
	public Sprite spritepart2;
	public Sprite spritepart3;
	public Sprite spritepart4;

	void Start ()
	{
	
	}
	

	void Update ()
	{	

	}

	public void RotateBit(int orientationMove){
		switch (orientationMove) {
			case 0:
			GetComponent<SpriteRenderer>().sprite = spritepart2;
				break;
			case 1:
			GetComponent<SpriteRenderer>().sprite = spritepart3;
				break;
			case 2:
			GetComponent<SpriteRenderer>().sprite = spritepart4;
				break;
			case 3:
			GetComponent<SpriteRenderer>().sprite = spritepart1;
				break;
			default:
				break;
		}
	}

}
