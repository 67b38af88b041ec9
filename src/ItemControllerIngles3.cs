/*
 * Lets the player "cut" this falling object by dragging over it with the left mouse button held,
 * which hands it to lvl1.CheckIfCorrect unless lvl1.waitToFinish is set. Once it drops below the
 * screen, a "Star" sets lvl1.canStarRespawn and destroys its root, while any other object is
 * passed to lvl1.ChooseStart after a random delay.
 */
using UnityEngine;
using System;
using System.Collections;

public class ItemControllerIngles3 : MonoBehaviour {
	Vector2 touchPos;
	RaycastHit2D hit;
	Vector3 levelpos;
	Vector3 v;
	public Level1Ingles3 lvl1;
	
	public int fruitvector;
	public int isinvector;
	public float variationPerSeconds = 0.05f;

	public bool controlGE = true;
	
	float prevy;
	public bool changeG;
	
	float variationPerFrame;
	
	bool Pressed;
	
	// Use this for initialization
	void Start () {
		GameObject fondolvl = GameObject.Find("fondo_level");
		levelpos = fondolvl.transform.position - Camera.main.transform.position;
		// Viewport y -0.2 lies a fifth of the screen height below the bottom edge.
		v = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, -0.2f, levelpos.z));
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			Pressed = true;
		}
		
		if(Input.GetMouseButtonUp(0)){
			Pressed = false;
		}
		
		if(transform.position.y < v.y)
		{
			
			if(StringCompare.IsEqual(transform.name,"Star"))
			{
				lvl1.canStarRespawn = true;
				Destroy(transform.root.gameObject);
			}else
			if(controlGE){
				// Cleared so only one delayed ChooseStart call is pending until the coroutine sets
				// it back.
				controlGE = false;
				float userWaitBubble = UnityEngine.Random.Range(0.5f,1.5f);
				StartCoroutine(WaitForThrowFood(userWaitBubble));
			}
		}
	}
	
	IEnumerator WaitForThrowFood(float sec)
	{
		
		yield return new WaitForSeconds(sec);
		lvl1.ChooseStart(gameObject);
		controlGE = true;
    }
	
	void OnMouseOver() {
		if(lvl1.waitToFinish==false){
			// Pressed stays true from button down to button up, so sweeping onto the object while
			// held counts as a cut.
			if(Pressed){
				CortarObjeto();
			}
		}
	}
	
	public void CortarObjeto(){
		lvl1.CheckIfCorrect(gameObject);
	}
}
