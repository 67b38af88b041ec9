/*
 * Draws three kinds of alert from OnGUI: an error dialog, a loading box and a queue of
 * achievements. getInstance reuses or creates the single object, and the Show and Hide calls only
 * set flags or fill the queue that the next OnGUI pass reads. An error takes precedence over the
 * achievements, which show one at a time. The loading box is drawn over whichever of them is up.
 * Accepting an error raised with goToLogin logs the player out and loads SceneLogin.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Alerts drawn on top of every screen: an error box with an OK button, a loading indicator and the
/// achievements popup. It lives on its own object, kept across scene loads, made on the first
/// getInstance call.
/// </summary>
public class MenuAlerts : MonoBehaviour {

	private static GameObject geMenuAlerts;

	public float originalWidth = 1920;
	public float originalHeight = 1080;

	private Vector3 scale;
	private bool showAlertError = false;
	private bool showAlertLoading = false;
	private bool goToLogin = false;
	private string messageAlertError = string.Empty;
	private List<ObjectLogro> listLogros = new List<ObjectLogro>();
	private Texture2D defaultLogro;

	public static MenuAlerts getInstance() {
		// The static field caches the object; a scene object already named MenuAlerts is reused
		// before a new one is made.
		if (geMenuAlerts == null) {
			geMenuAlerts = GameObject.Find("MenuAlerts");
			if (geMenuAlerts == null) {
				geMenuAlerts = new GameObject("MenuAlerts");
				geMenuAlerts.AddComponent<MenuAlerts>();
				DontDestroyOnLoad(geMenuAlerts);
			}
		}
		return geMenuAlerts.GetComponent<MenuAlerts>();
	}

	void Awake(){
		defaultLogro = Resources.Load<Texture2D>("Textures/LogroPorDefecto");
	}

	/// <summary>
	/// With goToLogin the player is logged out and sent back to SceneLogin once the alert is accepted.
	/// </summary>
	public void ShowAlertError(string message, bool goToLogin){
		messageAlertError = message;
		this.goToLogin = goToLogin;
		showAlertError = true;
		// A new error clears the loading box, so the loading box stays hidden until
		// ShowAlertLoadingError is called again.
		showAlertLoading = false;
	}

	public void ShowAlertLoadingError(){
		showAlertLoading = true;
	}

	public void HideAlertLoadingError(){
		showAlertLoading = false;
	}

	public void ShowAlertAchievement(List<ObjectLogro> logros){
		foreach (ObjectLogro logro in logros) {
			// Looks first in Resources at Logrourl, then falls back to the texture loaded in
			// Awake.
			if (logro.LogroTexture2d == null) logro.LogroTexture2d = Resources.Load<Texture2D>(logro.Logrourl);
			if (logro.LogroTexture2d == null) logro.LogroTexture2d = defaultLogro;
			listLogros.Add(logro);
		}
	}

	void OnGUI(){
		// Returns before touching GUI state when there is nothing to draw.
		if (!showAlertError && !showAlertLoading && listLogros.Count == 0) return;

		// All rects are in 1920x1080 design units; on a 1280x720 screen the scale is 0.667, so the
		// achievement box at (560, 190) lands near (373, 127).
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1;
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		int z_depth = GUI.depth;
		// A lower depth draws in front of other OnGUI scripts.
		GUI.depth = -100;

		if (showAlertError) {
			// A window over the whole screen: no control behind the alert takes a press.
			GUI.Window(2, new Rect(0, 0, originalWidth, originalHeight), AlertErrorBlockWindow, string.Empty, GUIStyle.none);
		} else if (listLogros.Count > 0) {
			// Only the head of the queue shows; accepting removes it and the next appears on a
			// later pass.
			ObjectLogro logro = listLogros[0];
			GUI.Box(new Rect(originalWidth * 0.5f - 400, originalHeight * 0.5f - 350, 800, 700), string.Empty);
			GUI.DrawTexture(new Rect(originalWidth * 0.5f - 125, originalHeight * 0.5f - 330, 250, 250), logro.LogroTexture2d, ScaleMode.ScaleToFit, true);
			GUI.skin.label.fontSize = 40;
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(originalWidth * 0.5f - 380, originalHeight * 0.5f - 70, 760, 80), logro.Nombre);
			GUI.Label(new Rect(originalWidth * 0.5f - 380, originalHeight * 0.5f + 10, 760, 120), logro.Descripcion);
			if (GUI.Button(new Rect(originalWidth * 0.5f - 250, originalHeight * 0.5f + 180, 500, 120), LanguageController.getInstance().ButtonAcceptLowCase)) {
				listLogros.RemoveAt(0);
			}
		}

		if (showAlertLoading) {
			GUI.Box(new Rect(originalWidth * 0.5f - 150, originalHeight * 0.5f - 150, 300, 300), "...");
		}

		// GUI.matrix and GUI.depth are shared GUI state, so they are put back for any OnGUI code
		// that runs after this.
		GUI.matrix = svMat;
		GUI.depth = z_depth;
	}

	void AlertErrorBlockWindow(int windowID){
		GUI.Box(new Rect(originalWidth * 0.5f - 400, originalHeight * 0.5f - 250, 800, 500), string.Empty);
		GUI.skin.label.fontSize = 40;
		GUI.skin.label.wordWrap = true;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(originalWidth * 0.5f - 380, originalHeight * 0.5f - 230, 760, 300), messageAlertError);
		if (GUI.Button(new Rect(originalWidth * 0.5f - 250, originalHeight * 0.5f + 100, 500, 120), LanguageController.getInstance().ButtonAcceptLowCase)) {
			showAlertError = false;
			if (goToLogin) {
				goToLogin = false;
				// Logout: clears the login flag, replaces the current Enano with a new one and
				// saves before reloading.
				PlayerController.getInstance()._login = false;
				PlayerController.getInstance()._enanoActual = new Enano();
				PlayerController.getInstance().SaveGame();
				// Time runs at normal speed again before SceneLogin loads.
				Time.timeScale = 1;
				Application.LoadLevel("SceneLogin");
			}
		}
	}
}
