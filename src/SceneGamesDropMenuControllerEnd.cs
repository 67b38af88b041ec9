using UnityEngine;

public class SceneGamesDropMenuControllerEnd : MonoBehaviour
{
	
	
	public Font FuenteLogin;
    private Vector3 scale;
    private GUIStyle estyleText = new GUIStyle();
    private GUIStyle EstiloTextoVersion = new GUIStyle();
	private int initWidth;
	private int initHeight;
	private int UpdatedWidth;
	private int UpdatedHeight;
	public PaqueteTexturasMenu Texturas;
	private float factorCorreccionCentro;
	private float anchoimagen;
	private float originalWidth = 1920f;
	private float originalHeight = 1080f;
	[System.Serializable]
	public class PaqueteTexturasMenu
	{
		public Texture2D Logo;		
		public Texture2D backgroundScene;
		public Texture2D backgroundBox;
	}
	
	public GUIStyle GUIStyleButtonRegister;
	public GUIStyle GUIStyleButtonRepeat;
	GameObject GESoundManagerBackGround;

	void Awake ()
	{
		PlayerController.getInstance()._login=false;//nueva vuelta
		GamesManager.getInstance().LoadMyListSystemGames();	
		ActualizarMatrizReescalado ();
       PlayerController.getInstance();
		GESoundManagerBackGround=GameObject.Find("SoundManagerBackGround");
	}

	/// <summary>
	/// Scales the 1920 by 1080 layout to the screen height; width follows the same factor and the
	/// overflow is centred.
	/// </summary>
	private void ActualizarMatrizReescalado()
	{
		float tempWidth = Screen.width;
		float tempHeight = Screen.height;
		
		float widthRelacion = tempHeight / tempWidth;
		float heightRelacion = originalHeight / originalWidth;
		// si no son iguales deben de actualizar los datos de rescalado para que se centren
		
		if (widthRelacion != heightRelacion) {
			// A 1280 by 1024 screen gives image width 1820.4, scale 0.948 on both axes.
			anchoimagen = originalWidth * tempHeight / originalHeight;
			scale.x = anchoimagen / originalWidth;
			scale.y = tempHeight / originalHeight;
			// en caso de que la pantalla sea mayor de la relacion de resolucion, no estara centrada ya que el centro de la pantalla 
			// ya que no maximizara por lo dificil, hay que hacer un calculo entre la pantalla real de la resolucion y la pantalla 
			// rescalada y si exceden, o son superiores, se centraria y ajustaria en base a la pantalla
			// para arreglar la situacion, habria que crear un echor de matriz con w y h escalado   actualwidth/20.8125f
			factorCorreccionCentro= (anchoimagen - Screen.width )/2/scale.x;
			scale.z = 1;
		} else {
			scale.x = tempWidth / originalWidth;
			scale.y = tempHeight/ originalHeight;
			factorCorreccionCentro = 0;
			scale.z = 1;
		}
	}
	// Use this for initialization
	void Start ()
	{
		initWidth = Screen.width;
		initHeight = Screen.height;

		estyleText.font = FuenteLogin;
		estyleText.fontSize = 50;
        estyleText.normal.textColor = new Color(255, 255, 255);
        estyleText.wordWrap=true;
        estyleText.alignment = TextAnchor.MiddleCenter;

		EstiloTextoVersion.font=FuenteLogin;
		EstiloTextoVersion.fontSize = 30;
		EstiloTextoVersion.normal.textColor = Color.gray;
		EstiloTextoVersion.wordWrap=true;
		EstiloTextoVersion.alignment = TextAnchor.MiddleLeft;
	}
	
	// Update is called once per frame
	void Update ()
	{
		UpdatedWidth = Screen.width;
		UpdatedHeight = Screen.height;
		// Recomputes the scaling only when the screen size changes.
		if (UpdatedWidth != initWidth || UpdatedHeight != initHeight) {
			ActualizarMatrizReescalado ();
			initWidth = UpdatedWidth;
			initHeight = UpdatedHeight;
		}
		// teclear escape provoca la salida del sistema
		if (Input.GetKeyDown (KeyCode.Escape))
        {
			Application.Quit ();
        }
	} // update
	
	void OnGUI ()
	{
		
		// Reescalado
		Matrix4x4 oldmatrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		
		int olddepth = GUI.depth;
		GUI.depth = -10;
		
		// Pintado del menu en la escena
		RenderMenu ();
		// aviso cuando se esta usando el servidor de desarrollo
		if (SystemConfig.getInstance()._url.StartsWith ("http://plataformadev"))
		{
				// Subtracting the correction keeps right-side labels on screen when the width is
				// cropped.
				GUI.Label (new Rect (1600 - factorCorreccionCentro, 990, 200, 20), "Atencion: DEV", EstiloTextoVersion);
		}
		// si es un usuario con derechos variados de modo de desarrollo, mostrar que no esta simplemente en modo usuario final
		// es el modo en el que podra editar e ir a los distintos menus mediante botones en los menus
		if (SystemConfig.getInstance().ModeDebug || SystemConfig.getInstance().ModeDeveloper || SystemConfig.getInstance().ModeDeveloperLevels)
		{			
			GUI.Label (new Rect (1500 - factorCorreccionCentro, 1020, 400, 20), "Atencion: " + SystemConfig.getInstance().ModeDebug + " " + SystemConfig.getInstance().ModeDeveloper + " " + SystemConfig.getInstance().ModeDeveloperLevels, EstiloTextoVersion);
		} 

			// Not shifted by the correction, so it stays near the left edge.
			GUI.Label (new Rect (20, 1050, 200, 20), "Version: " + SystemConfig.getInstance().version, EstiloTextoVersion);

		
		// Restauracion de la matriz de Reescalado
		GUI.matrix = oldmatrix;
		GUI.depth = olddepth;
	}
	
	/*
	 * Metodo para pintar el menu final de la escena
	 */
	void RenderMenu ()
	{
		// Background
		GUI.DrawTexture(new Rect(0, 0,originalWidth,originalHeight), Texturas.backgroundScene,ScaleMode.StretchToFill,true,10.0F);
		// The logo is drawn as a button but its press does nothing.
		if (GUI.Button (new Rect ((originalWidth * 0.5f) - factorCorreccionCentro - 95, 40,190,160), Texturas.Logo, new GUIStyle ())) {
			
		}
		GUI.DrawTexture(new Rect((originalWidth * 0.5f) - factorCorreccionCentro - (1070.4f/2), 250,1070.4f,492), Texturas.backgroundBox,ScaleMode.StretchToFill,true,10.0F);
		GUI.Label(new Rect((originalWidth * 0.5f) - factorCorreccionCentro - (900/2),450,900,100),"¡Kids Academy tiene mucho más que ofrecerte!\nContinúa aprendiendo y ganando medallas.\nRegístrate en www.kidsacademy.example",estyleText);
		// The buttons use coordinates relative to this group, which is centred like the box.
		GUI.BeginGroup (new Rect((originalWidth * 0.5f) - factorCorreccionCentro - (500/2), 770,500,900));
		if (GUI.Button (new Rect (0, 0, 500,125), LanguageController.getInstance().ButtonRegister,GUIStyleButtonRegister))
		{
			//registro en la comunidad
			if(GESoundManagerBackGround!=null)
				GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");			
			Application.OpenURL("http://plataforma.kidsacademy.example/register");

		}
		if (GUI.Button (new Rect (0, 160, 500,120), LanguageController.getInstance().ButtonRepeat,GUIStyleButtonRepeat))
		{
			if(GESoundManagerBackGround!=null)
				GESoundManagerBackGround.GetComponent<AudioManager>().PlayFX("Siguiente");	
			// Clears login before reloading the selected game scene for a new round.
			PlayerController.getInstance()._login=false;//nueva vuelta
			Application.LoadLevel(GamesManager.getInstance().myGameSelect.Configscenegame);
		}
		
		GUI.EndGroup ();		
	}
}
