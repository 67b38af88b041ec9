using UnityEngine;
using System.Collections;

/**
 * Clase creada para controlar los robotitos que salen en el menu del juego
 * Esto esta montado sobre los propios robotitos para controlar animaciones y bocadillos.
 */
public class RobotMenu : MonoBehaviour {
		
	private GameObject GESpeak;
	private GameObject GEQuestionText;
	private Animator ARobot;//animacion
	public bool FloatRobot;
	private float TimerResetOffsetSpeak = 0.0f; // The value the timer should be reset to when resetting
	private float TimerSpeak = 0.0f; // The timer that should be accessed
	private bool Speak = false;
	public PaliqueIngles1 GloboPalique;
	public GameObject Fuego;
	
	private bool showHelp = false;
	public GameObject GEBubble;
	private GameObject GEInstantiateBubble;
	public string text;
	private int countCredits;
	public bool notcredits = true;
	private int countMaxCredits = 10;
	
	/*
	 * Cargamos las animaciones del robotito, su controlador.
	 * Configuramos los textos que salen en él.
	 */
	void Start () {
		// Children are matched by exact name, so renaming GESpeak, questiontext,
		// GEPositionRobotito or Robotito in the prefab leaves these references unset.
		if (gameObject.transform.childCount > 0){
			foreach (Transform t1 in gameObject.transform){
				if (t1.gameObject.name.Equals("GESpeak")){
					GESpeak = t1.gameObject;
					GESpeak.SetActive(false); //Ocultamos el bocadillo de texto del robotito.
					if (t1.gameObject.transform.childCount > 0){
						foreach (Transform tt in t1.gameObject.transform){
							if (tt.gameObject.name.Equals("questiontext")){
								GEQuestionText = tt.gameObject;
							}					
						}
					}
				}
				if (t1.gameObject.name.Equals("GEPositionRobotito")){
					GameObject GERobot = t1.gameObject;
					// Non-floating robots have their idle hover animation stopped at start.
					if (!(FloatRobot)) GERobot.animation.Stop();//paramos animacion del robotito
					if (t1.gameObject.transform.childCount > 0){
						foreach (Transform t2 in t1.gameObject.transform){
							if (t2.gameObject.name.Equals("Robotito")){
								GameObject GERobotito = t2.gameObject;
								ARobot = GERobotito.GetComponent<Animator>();
							}					
						}
					}
				}
			}
		}
		if (Fuego != null) Fuego.animation.Play();
		
		// This overwrites any Animator found under GEPositionRobotito/Robotito, so the talking and
		// greeting triggers go to the Animator on this object itself.
		ARobot = GetComponent<Animator>();
	}
	
	/*
	 * Mostramos el bocadillo con el texto y el saludo al apretar el robotito cuando se superan las pulsaciones maximas o no hay creditos; si el bocadillo ya esta abierto, se cierra.
	 */
	void OnMouseDown(){
		if (!showHelp){
			this.countCredits++;
			// The bubble opens on the eleventh tap (countMaxCredits is 10), or on every tap when
			// notcredits is false; the counter resets after opening.
			if(this.countMaxCredits<this.countCredits || !this.notcredits){	
				GEInstantiateBubble = ((GameObject)Instantiate(GEBubble));
				GEInstantiateBubble.transform.parent = this.transform;
				GEInstantiateBubble.transform.position = new Vector3(this.transform.position.x - 0.5f, this.transform.position.y + 0.5f, this.transform.position.z);
						
				// The line width of 20 keeps the bubble text narrow so it stays on screen.
				this.GEInstantiateBubble.GetComponent<NubePensamientoController>().Abrir(new Vector2(0,0), this.ResolveTextSize(this.text,20), LadoPantalla.Izquierda);
				this.showHelp = true;
				
				HelloAndGreet();
				countCredits = 0;
			}
		}else{
			// Cerrar plays the closing first; the object is destroyed and showHelp reset a second
			// later, so taps in that second start another close.
			this.GEInstantiateBubble.GetComponent<NubePensamientoController>().Cerrar(true);
			this.StartCoroutine(DestroyBubble(1.0f));
		}
	}
	
	/*
	 * Cerrar el bocadillo del texto en modo corutina.
	 */    
	IEnumerator DestroyBubble(float sec){
		yield return new WaitForSeconds(sec);
		Destroy(this.GEInstantiateBubble);
		this.showHelp = false;
	}
	
	/*
	 * En modo corutina, tras esperar, mostramos en el bocadillo de dialogo el texto del robotito.
	 */    
	private IEnumerator TextSpeak(float sec) {
        yield return new WaitForSeconds(sec);
        // This calls the string overload with a width of 10, not this coroutine again.
        TextSpeak(text, 10); //Activamos modo bocadillo del robotito ingles.
    }
	
	/*
	 * Lanzamos la animacion de entrar de derecha a izquierda y, si se pide, activamos la corutina de mostrar que el robotito saluda.
	 */    
	public  void MoveRightToLeft (bool speak, string text){
		foreach (AnimationState state in animation)
		{
			if (state.name.StartsWith("EnterRightToLeft")   && !animation.IsPlaying(state.name)){
				animation.Play(state.name);
			}
		}
			
		// The one second wait lets the entry animation run before the bubble and greeting appear.
		if (speak == true) StartCoroutine(WaitForStartSpeak(1.0f,text));
	}
	
	/*
	 * Mostramos el texto en el bocadillo del robotito si llega alguno.
	 */    
	public void MoveLeftToRight (string text){
		if (text != null){
			TextSpeak(text);//Activamos modo bocadillo del robotito ingles.
		}
	}
		
	/*
	 * Mostramos el bocadillo de dialogo del robotito.
	 */    
	public void ShowSpeak(){
		this.GESpeak.SetActive(true);
	}
	
	/*
	 * Ocultamos el bocadillo de dialogo del robotito.
	 */    
	public void HideSpeak(){
		this.GESpeak.SetActive(false);
	}
	
	public void TextSpeak(string text, int Corte = 40){
		
		if (this.GEQuestionText == null){
			// Falls back to a scene-wide search when the bubble child was not found in Start,
			// which may pick up another robot's text object.
			GEQuestionText = GameObject.Find("questiontext");
		}
		
		if (this.GEQuestionText != null){
			this.GEQuestionText.GetComponent<TextMesh>().text = ResolveTextSize(text, Corte);
		}
		
		// Talking time is measured from this moment; calling again restarts the window for the new
		// text.
		this.TimerResetOffsetSpeak = Time.time;
		char[] delimiterChars = {' ',',','.',':','\t' };
		string[] words = text.Split(delimiterChars);		
		// Integer division: 5 words give 2 seconds of talking, and 1 word gives 0, which is raised
		// to the 1 second minimum below.
		this.TimerSpeak = words.Length / 2;
		if (this.TimerSpeak < 1){
			this.TimerSpeak = 1.0f;
		}
		this.Speak = true;
	}
	
	/*
	 * Animación del robotito metido en un controller con estado idle. Si el robotito es de tipo: Robotito, lanza su animacion.
	 * 
	 */
	public void HelloAndGreet(){
		// Only controllers whose name starts with "Robotito" have these triggers and parameters;
		// other robots skip the animation instead of setting unknown parameters.
		if (ARobot.GetComponent<Animator>().runtimeAnimatorController.ToString().StartsWith("Robotito")){
			ARobot.SetTrigger("HelloAndGreet");	
		}
	}
	
	/*
	 * Bloqueamos la animacion de hablar y lanzamos la animacion "Unhappy" del robotito con su trigger.
	 */    
	public void Unhappy(){
		BlockSpeak();
		if (ARobot.GetComponent<Animator>().runtimeAnimatorController.ToString().StartsWith("Robotito")){
			ARobot.SetTrigger("Unhappy");
		}
	}
	
	/*
	 * Bloqueamos la animacion de hablar y lanzamos la animacion "Happy" del robotito con su trigger.
	 */   
	public void Happy(){
		BlockSpeak();
		if (ARobot.GetComponent<Animator>().runtimeAnimatorController.ToString().StartsWith("Robotito"))	{
			ARobot.SetTrigger("Happy");
		}
	}
	
	/*
	 * Mantenemos activa la animación de hablar del robotito mientras dure el tiempo de habla y la desactivamos al terminar.
	 */
	void Update(){			
		if (this.Speak){
			// Speaking stays on while the seconds elapsed since TextSpeak are fewer than
			// TimerSpeak, then is switched off once and Speak is cleared.
			if ((this.TimerSpeak - (Time.time - this.TimerResetOffsetSpeak) > 0)){
				if (ARobot.GetComponent<Animator>().runtimeAnimatorController.ToString().StartsWith("Robotito")){
					ARobot.SetBool("SpeakRunDuration", true);		
				}
			}else{
				if (ARobot.GetComponent<Animator>().runtimeAnimatorController.ToString().StartsWith("Robotito")){
					ARobot.SetBool("SpeakRunDuration", false);	
				}
				this.Speak = false;
			}
		}
	}
	
	/*
	 * Se lanza cuando el robotito esta simulando las palabras en modo animación y queremos cortar esto.
	 */
	private void BlockSpeak(){
		if (ARobot.GetComponent<Animator>().runtimeAnimatorController.ToString().StartsWith("Robotito")){		
			ARobot.SetBool("SpeakRunDuration", false);
		}
		this.Speak = false;
	}
	
	/*
	 * Corutina de mostrar que el robotito saluda, mostramos el bocadillo del texto, activamos su animación y el texto.
	 */    
	private IEnumerator WaitForStartSpeak(float sec, string text) {
        yield return new WaitForSeconds(sec);
		if (GESpeak != null) {
        	GESpeak.SetActive(true); //Activamos campanita robotito de ingles al mostrarlo en pantalla para hablar.
		}
        TextSpeak(text, 40); //Activamos modo bocadillo del robotito ingles.
		HelloAndGreet();
    }
	
	/*
	 * Corutina: Ocultamos el bocadillo y lanzamos la animación del robotito de salir de la pantalla de izquierda a derecha.
	 */    
	private IEnumerator WaitForFinishSpeakMoveLeftToRight(float sec) {
        yield return new WaitForSeconds(sec);
		if (GESpeak != null) {
        	GESpeak.SetActive(false);//Desactivamos la campanita
		}
		foreach (AnimationState as1 in animation){
			if (as1.name.StartsWith("ExitLeftToRight") && !animation.IsPlaying(as1.name)){
				animation.Play(as1.name);
			}
		}
    }
	
	/*
	 * Agrupamos el texto que llega separándolo con un caracter especial y estableciendo el ancho máximo del bocadillo.
	 * Todo esto sirve para que el robotito cuando hable no se salga el bocadillo de la pantalla.
	 */	
	private string ResolveTextSize(string input, int lineLength)
    {			
		// Split string on spaces (this will separate all the words).
        string[] words = input.Split(new char[] {' '});
        string result = string.Empty;
        string temp = string.Empty;
 
        foreach (string word in words)
        {
            // Lines break only between words, so a single word longer than lineLength still stays
            // on one over-long line. With lineLength 20, "the quick brown fox jumps" gives " the
            // quick brown fox" then "jumps".
            string tempPlusWord = temp + " " + word;
            if (tempPlusWord.Length > lineLength)
            {
                result = result + temp + "\n";
                temp = word;
            }
            else
            {
                temp = tempPlusWord;
            }
        }
 
        result += temp;
        // Substring(1) drops the leading space added before the first word; if the first word
        // alone is longer than lineLength, a bare "\n" is prepended instead and that is what gets
        // dropped.
        return result.Substring(1, result.Length - 1);
    }
}
