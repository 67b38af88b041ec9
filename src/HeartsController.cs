/*
 * Shows up to three life icons pinned to a screen edge or corner, and plays feedback when one is
 * lost. Start places the object at a viewport point chosen by myPositionScreen and collects its
 * children named GELive0, GELive1 and so on. Each loss shrinks one icon, calls the LevelController
 * when lives run out, flashes a full-screen texture, shakes the camera and vibrates. AddLive grows
 * an icon back.
 */
using UnityEngine;
using System.Collections;

public class HeartsController : MonoBehaviour {
public int actualLives = 3;
private GameObject[] geLivesInstantiate;
public LevelController levelcontroller;
public PositionScreen myPositionScreen = PositionScreen.BottomLeft;
public enum PositionScreen{
	BottomLeft=1,
	BottomCenter=2,
	BottomRight=3,
	TopLeft=4,
	TopCenter=5,
	TopRight=6,
	TopCenterWithTime=7,
	Custom=8
}
public float positionXScreen=0;
public float positionYScreen=0;

public Texture2D backgroundDanger;
private bool showDanger=false;
private LTRect bRectDanger;
private GUIStyle guistyle;

	// Use this for initialization
	void Start () {

		float valueZ;
		// Keeping this object's current depth from the camera means ViewportToWorldPoint moves it
		// only across the screen.
		Vector3 between = this.gameObject.transform.position - Camera.main.transform.position;
		valueZ=between.z;

	
		switch(myPositionScreen){
			case PositionScreen.BottomLeft:
				// Viewport coordinates run from 0 to 1 starting at the bottom left, so 0.03, 0.05
				// is just inside the bottom-left corner. Custom reads positionXScreen and
				// positionYScreen on the same scale.
				this.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.03f,0.05f, valueZ));
				break;
			case PositionScreen.BottomCenter:
				this.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.45f,0.05f, valueZ));
				break;
			case PositionScreen.BottomRight:
				this.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.85f,0.05f, valueZ));
				break;
			case PositionScreen.TopRight:
				this.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.74f, 0.95f,valueZ));
				break;
			case PositionScreen.TopCenter:
				this.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.45f, 0.95f,valueZ));
				break;
			case PositionScreen.TopLeft:
				this.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.03f, 0.95f, valueZ));
				break;
			case PositionScreen.TopCenterWithTime:
				this.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.45f, 0.85f, valueZ));
				break;
			case PositionScreen.Custom:
				this.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(positionXScreen, positionYScreen, valueZ));
				break;
		}

		if(this.transform.childCount>0){
			geLivesInstantiate=new GameObject[this.transform.childCount];
			int i=0;
			foreach(Transform child in transform){
				// A child matches only if its name is GELive followed by the current count. The
				// icons must therefore appear in sibling order GELive0, GELive1 and so on, and any
				// child out of that order is skipped.
				if(child.gameObject.name.Equals("GELive"+i)){
					geLivesInstantiate[i]=child.gameObject;
					i++;
				}
			}
		}


		guistyle = new GUIStyle();
		guistyle.normal.background = backgroundDanger;
		// The overlay covers the whole screen, using the screen size read at Start.
		bRectDanger= new LTRect(0, 0, Screen.width, Screen.height, 1.0f, 0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void RemoveLive(){
		// With 3 lives, the first loss sets actualLives to 2 and hides icon 2, the last one. At 0,
		// icon 0 is hidden and FinishGameHearts is called. Each further call keeps counting down
		// and calls it again.
		actualLives--;
		if(actualLives < 1){
			LeanTween.scale(geLivesInstantiate[0], new  Vector3(0,0,0), 0.5f).setEase( LeanTweenType.easeOutSine );
			levelcontroller.FinishGameHearts();
		}else{
			LeanTween.scale(geLivesInstantiate[actualLives], new  Vector3(0,0,0), 0.5f).setEase( LeanTweenType.easeOutSine );
		}

		showDanger=true;
		// The overlay appears at once and fades over one second after a 0.5 s delay. At 1.5 s the
		// coroutine hides it and restores full alpha for the next hit.
		StartCoroutine(WaitForExitBackground(1.5f));
		float localStartRotation=Camera.main.transform.localRotation.z;
		
		// Eight chained 0.1 s tweens rock the camera's z rotation up, back, down and back, twice
		// over. After 0.8 s it ends at the value read from localRotation.z.
		LeanTween.rotateZ(Camera.main.gameObject, Camera.main.transform.localRotation.z + 1.5f,0.1f); 
		LeanTween.rotateZ(Camera.main.gameObject, localStartRotation, 0.1f).setDelay(0.1f);
		LeanTween.rotateZ(Camera.main.gameObject, Camera.main.transform.localRotation.z - 1.5f,0.1f).setDelay(0.2f); 
		LeanTween.rotateZ(Camera.main.gameObject, localStartRotation, 0.1f).setDelay(0.3f);
		LeanTween.rotateZ(Camera.main.gameObject, Camera.main.transform.localRotation.z + 1.5f,0.1f).setDelay(0.4f); 
		LeanTween.rotateZ(Camera.main.gameObject, localStartRotation, 0.1f).setDelay(0.5f);
		LeanTween.rotateZ(Camera.main.gameObject, Camera.main.transform.localRotation.z - 1.5f,0.1f).setDelay(0.6f); 
		LeanTween.rotateZ(Camera.main.gameObject, localStartRotation, 0.1f).setDelay(0.7f);

		LeanTween.alpha(bRectDanger, 0.0f, 1.0f).setDelay(0.5f);
		Handheld.Vibrate();
	}

	/// <summary>
	/// Same steps as RemoveLive, one for one.
	/// </summary>
	public void RemoveLiveIngles2(){
		actualLives--;
		if(actualLives < 1){
			LeanTween.scale(geLivesInstantiate[0], new  Vector3(0,0,0), 0.5f).setEase( LeanTweenType.easeOutSine );
			levelcontroller.FinishGameHearts();
		}else{
			LeanTween.scale(geLivesInstantiate[actualLives], new  Vector3(0,0,0), 0.5f).setEase( LeanTweenType.easeOutSine );
		}
		
		showDanger=true;
		StartCoroutine(WaitForExitBackground(1.5f));
		float localStartRotation=Camera.main.transform.localRotation.z;
		
		LeanTween.rotateZ(Camera.main.gameObject, Camera.main.transform.localRotation.z + 1.5f,0.1f); 
		LeanTween.rotateZ(Camera.main.gameObject, localStartRotation, 0.1f).setDelay(0.1f);
		LeanTween.rotateZ(Camera.main.gameObject, Camera.main.transform.localRotation.z - 1.5f,0.1f).setDelay(0.2f); 
		LeanTween.rotateZ(Camera.main.gameObject, localStartRotation, 0.1f).setDelay(0.3f);
		LeanTween.rotateZ(Camera.main.gameObject, Camera.main.transform.localRotation.z + 1.5f,0.1f).setDelay(0.4f); 
		LeanTween.rotateZ(Camera.main.gameObject, localStartRotation, 0.1f).setDelay(0.5f);
		LeanTween.rotateZ(Camera.main.gameObject, Camera.main.transform.localRotation.z - 1.5f,0.1f).setDelay(0.6f); 
		LeanTween.rotateZ(Camera.main.gameObject, localStartRotation, 0.1f).setDelay(0.7f);
		
		LeanTween.alpha(bRectDanger, 0.0f, 1.0f).setDelay(0.5f);
		Handheld.Vibrate();
	}

	private IEnumerator WaitForExitBackground (float sec) {
		yield return new WaitForSeconds(sec);
		showDanger=false;
		LeanTween.alpha(bRectDanger, 1.0f,0.1f);
	}

	private void OnGUI () {
		if(showDanger){
			GUI.Button(bRectDanger.rect,"", guistyle);
		}
	}
 
	/// <summary>
	/// Lives cap at 3. With 2 lives, the call makes 3 and grows icon 2 back to its fixed on-screen
	/// scale.
	/// </summary>
	public void AddLive(){
		if(actualLives < 3){
			actualLives++;
			LeanTween.scale(geLivesInstantiate[actualLives-1], new Vector3(0.2218175f,0.2218181f,0f), 0.5f).setEase( LeanTweenType.easeInSine );
		}
	}
}
