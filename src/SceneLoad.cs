using UnityEngine;

/**
 * Clase creada para mostrar la escala en la cargada inicial.
 * Logo PaliqueInglish
 */
public class SceneLoad : MonoBehaviour {
	
	private Vector3 scale; //Variable para la escala del logo
	private float factorCorreccionCentro;
	private float anchoimagen;	//Variable para obtener el ancho de la imagen
	
	public Texture Logotipo; //Variable para obtener la textura del logo
	
	public static float originalWidth = 2048.0f; 
    public static float originalHeight = 1536.0f;
	
	public SystemConfig.CompilarPlataforma CompilarPlataforma = SystemConfig.CompilarPlataforma.GameCenter;
	
	//
	// Funciones de MonoBehaviour
	//
	
	/*
	 * Actualizamos los datos para escalar la imagen con el logotipo de paliqueinglish.
	 * Almacenamos en un singleton la plataforma seleccionada.
	 * Inicializamos el singleton que maneja si el usuario esta logeado o no.
	 * Cargamos el juego en la memoria.
	 * Cargamos la escena del login.
	 */	
	void Start(){
		ActualizarMatrizReescalado();
		
		SystemConfig.getInstance().TipoCompilarPlataforma = CompilarPlataforma;
				
		PlayerController.getInstance()._login = false;		
		
		GamesManager.getInstance().LoadMyListSystemGames();
		
		// The configuration, login flag and game list are set up first so the login scene finds
		// them ready.
		Application.LoadLevel("SceneLogin");
	}
	
	void Update () {	
	}
	
	/*
	 * Función que compara la resolución actual de la pantalla con la resulucion de la imagen para adaptar las escalas de la imagen actual.
	 * Esto sirve para mostrar bien el logo de paliqueinglish en cualquier dispositivo.(ipad, iphone, html)
	 */	
	private void ActualizarMatrizReescalado(){
        float anchoPantalla = Screen.width;
        float altoPantalla = Screen.height;

        // Compares height-to-width ratios with exact float equality, so almost any screen other
        // than an exact 3:4 takes the first branch.
        float x1 = altoPantalla / anchoPantalla;
        float x2 = originalHeight / originalWidth;
        
        if(x1 != x2){
            // Scales uniformly by screen height: on a 1136x640 screen the image is 2048*640/1536 ≈
            // 853 wide, scale is about 0.417 on both axes, and the centre correction is
            // (853-1136)/2/0.417 ≈ -340 design units.
            anchoimagen = (originalWidth*Screen.height/originalHeight);
            scale.x = anchoimagen/originalWidth;
            scale.y = Screen.height / originalHeight;
            // The offset is expressed in 2048x1536 design units because it is applied inside the
            // scaled GUI matrix.
            factorCorreccionCentro = ((anchoimagen-Screen.width)/2)/scale.x;
            scale.z = 1.0f;
        } else {
            scale.x = Screen.width / originalWidth;
            scale.y = Screen.height / originalHeight;
            scale.z = 1.0f;
        }
    }
	
	/*
	 * Función cargada por defecto al cargar el monobehaviouor para mostrar la imagen con el logo de paliquenglish.
	 * Se dibuja sobre la escena.
	 * Utiliza la textura cargada del logo y los factores de escala obtenidos para mostrar el logo de paliqueinglish correctamente en cualquier dispositivo.
	 */		
	void OnGUI(){
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
        // The logo is centred horizontally in design space and its top sits at one and a half logo
        // heights from the top.
        GUI.DrawTexture(new Rect(originalWidth * 0.5f - factorCorreccionCentro - Logotipo.width * 0.5f , Logotipo.height + Logotipo.height * 0.5f, Logotipo.width, Logotipo.height), Logotipo, ScaleMode.ScaleToFit, true);
	}
}
