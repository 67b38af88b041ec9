/*
 * Shows a row of life icons at a chosen screen anchor and reacts when lives change. Start places
 * the object, collects its GELive children and builds a full-screen danger overlay. Each loss
 * shrinks one icon, flashes the overlay, shakes the camera and vibrates the device. The loss that
 * reaches zero also calls levelSecuencialControllerIngles1.FinishGameHearts. AddLive grows an icon
 * back, up to three.
 */
using UnityEngine;
using System.Collections;

public class HeartsControllerIngles1 : MonoBehaviour {
	
	/// <summary>
	/// Anchor choices read by Start; all but Custom map to fixed viewport points, where 0 to 1
	/// spans the screen.
	/// </summary>
	public enum PositionScreen:int{
		BottomLeft=1,
		BottomCenter,
		BottomRight,
		TopLeft,
		TopCenter,
		TopRight,
		TopCenterWithTime,
		Custom,
	};

	/// <summary>
	/// Also the index of the next icon to hide: at 3, a loss hides icon 2.
	/// </summary>
	public int actualLives=3;

	GameObject[] geLivesInstantiate;

	public PositionScreen myPositionScreen = PositionScreen.BottomLeft;

	public LevelSecuencialControllerIngles1 levelSecuencialControllerIngles1;

	/// <summary>
	/// Viewport coordinates used only by Custom, so 0.5, 0.5 is screen center.
	/// </summary>
	public float positionXScreen,positionYScreen;

	// Use this for initialization
	void Start () {
		
		float zvalor;
		// Keeps the object's current depth from the camera, so the conversion below changes only
		// its on-screen position.
		Vector3 tmpDistance = gameObject.transform.position -	Camera.main.transform.position;
		zvalor=tmpDistance.z;

		switch (myPositionScreen) {
		case PositionScreen.BottomLeft:
			transform.position = Camera.main.ViewportToWorldPoint(new Vector3 (0.03f, 0.05f, zvalor));
			break;
		case PositionScreen.BottomCenter:
			transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.450f, 0.05f, zvalor));
			break;
		case PositionScreen.BottomRight:
			transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.85f, 0.05f, zvalor));
			break;
		case PositionScreen.TopRight:
			transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.74f, 0.95f, zvalor));
			break;
		case PositionScreen.TopCenter:
			transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.45f, 0.95f, zvalor));
			break;
		case PositionScreen.TopLeft:
			transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.03f, 0.95f, zvalor));
			break;
		case PositionScreen.TopCenterWithTime:
			transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.45f, 0.85f, zvalor));
			break;
		case PositionScreen.Custom:
				transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (positionXScreen, positionYScreen, zvalor));
			break;
		}

		if (transform.childCount > 0) {
			geLivesInstantiate = new GameObject[transform.childCount];
			int index = 0;
			// Children must come in the order GELive0, GELive1 and so on; index advances only on a
			// match, so after a misnamed child no later child is stored.
			foreach (Transform item in transform) {
				if (item.gameObject.name.Equals ("GELive" + index)) {
					geLivesInstantiate [index] = item.gameObject;
					
					index++;
				}
			}
		}

		// The style takes backgroundDanger as it is now, so the texture must be set before Start
		// runs.
		guistyle=new GUIStyle();
		guistyle.normal.background=backgroundDanger;

		bRectDanger=new LTRect(0,0,Screen.width,Screen.height,1,0);
		
		
	}

	[HideInInspector]
	public Texture2D backgroundDanger;
	private bool showDanger;
	private LTRect bRectDanger;
	private GUIStyle guistyle;

	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Example: from 1 life the count drops to 0, icon 0 shrinks away over half a second and the
	/// game is finished; from 3, only icon 2 shrinks.
	/// </summary>
	public void RemoveLive(){
		actualLives--;

		if (actualLives < 1) {
			LeanTween.scale(geLivesInstantiate[0],new Vector3(0,0,0),0.5f).setEase( LeanTweenType.easeOutSine);
			levelSecuencialControllerIngles1.FinishGameHearts();
		} else {
			LeanTween.scale(geLivesInstantiate[actualLives],new Vector3(0,0,0),0.5f).setEase( LeanTweenType.easeOutSine);
		}
		

		
		showDanger=true;
		StartCoroutine(WaitForExitBackground(1.5f));
		
		// Eight 0.1 s tweens staggered by 0.1 s tilt the camera 1.5 one way, back, the other way,
		// back, twice over, ending at the start value after 0.8 s.
		float initRotation=Camera.main.transform.localRotation.z;
		
		LeanTween.rotateZ(Camera.main.gameObject,Camera.main.transform.localRotation.z+1.5f,0.1f);
		LeanTween.rotateZ(Camera.main.gameObject,initRotation,0.1f).setDelay(0.1f);
		LeanTween.rotateZ(Camera.main.gameObject,Camera.main.transform.localRotation.z-1.5f,0.1f).setDelay(0.2f);
		LeanTween.rotateZ(Camera.main.gameObject,initRotation,0.1f).setDelay(0.3f);
		LeanTween.rotateZ(Camera.main.gameObject,Camera.main.transform.localRotation.z+1.5f,0.1f).setDelay(0.4f);
		LeanTween.rotateZ(Camera.main.gameObject,initRotation,0.1f).setDelay(0.5f);
		LeanTween.rotateZ(Camera.main.gameObject,Camera.main.transform.localRotation.z-1.5f,0.1f).setDelay(0.6f);
		LeanTween.rotateZ(Camera.main.gameObject,initRotation,0.1f).setDelay(0.7f);
		
		// The overlay starts fading at 0.5 s and reaches zero at 1.5 s, when WaitForExitBackground
		// hides it.
		LeanTween.alpha(bRectDanger,0,1).setDelay(0.5f);
		
		Handheld.Vibrate();
	}
	
	public void RemoveLiveIngles2(){
		actualLives--;
		
		if (actualLives < 1) {
			LeanTween.scale(geLivesInstantiate[0],new Vector3(0,0,0),0.5f).setEase( LeanTweenType.easeOutSine);
			levelSecuencialControllerIngles1.FinishGameHearts();
		} else {
			LeanTween.scale(geLivesInstantiate[actualLives],new Vector3(0,0,0),0.5f).setEase( LeanTweenType.easeOutSine);
		}
		
		
		
		showDanger=true;
		StartCoroutine(WaitForExitBackground(1.5f));
		
		float initRotation=Camera.main.transform.localRotation.z;
		
		LeanTween.rotateZ(Camera.main.gameObject,Camera.main.transform.localRotation.z+1.5f,0.1f);
		LeanTween.rotateZ(Camera.main.gameObject,initRotation,0.1f).setDelay(0.1f);
		LeanTween.rotateZ(Camera.main.gameObject,Camera.main.transform.localRotation.z-1.5f,0.1f).setDelay(0.2f);
		LeanTween.rotateZ(Camera.main.gameObject,initRotation,0.1f).setDelay(0.3f);
		LeanTween.rotateZ(Camera.main.gameObject,Camera.main.transform.localRotation.z+1.5f,0.1f).setDelay(0.4f);
		LeanTween.rotateZ(Camera.main.gameObject,initRotation,0.1f).setDelay(0.5f);
		LeanTween.rotateZ(Camera.main.gameObject,Camera.main.transform.localRotation.z-1.5f,0.1f).setDelay(0.6f);
		LeanTween.rotateZ(Camera.main.gameObject,initRotation,0.1f).setDelay(0.7f);
		
		LeanTween.alpha(bRectDanger,0,1).setDelay(0.5f);
		
		Handheld.Vibrate();
	}


	/// <summary>
	/// Hides the overlay after the fade and restores its alpha to 1, so the next loss shows it
	/// fully opaque again.
	/// </summary>
	IEnumerator WaitForExitBackground(float sec){
		yield return new WaitForSeconds(sec);
		showDanger=false;
		LeanTween.alpha(bRectDanger,1,0.1f);
	}

	void OnGUI() {
		if (showDanger) {
			
			GUI.Button(bRectDanger.rect,string.Empty,guistyle);
		}
	}

	/// <summary>
	/// Example: at 2 lives the count becomes 3 and icon 2 grows back to its display scale; at 3
	/// nothing happens.
	/// </summary>
	public void AddLive(){
		if (actualLives < 3) {
			actualLives++;
			LeanTween.scale(geLivesInstantiate[actualLives-1],new Vector3(0.2218175f,0.2218181f,0),0.5f).setEase( LeanTweenType.easeInSine);
		}

	}
}
