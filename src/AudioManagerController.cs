using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A looping sound with its own AudioSource that fades in and out instead of starting and stopping
/// abruptly.
/// </summary>
public class ToggleSound:SoundFX{

	public AudioSource audioSource;
	/// <summary>
	/// Owner used as the LeanTween target; only this toggle's own fade is cancelled on it, so the
	/// music fades and the other toggles on that object go on.
	/// </summary>
	public GameObject gameObject;

	private int tweenId = -1;	//Id del ultimo fundido del toggle


	/// <summary>
	/// Metodo que reproducirá el sonido
	/// </summary>
	public void PlayToggle(){	
		// Cancelling first stops a pending fade-out from pausing the sound just after it restarts.
		LeanTween.cancel (gameObject, tweenId);

		audioSource.Play ();
		
		// Fades up from the current volume to the configured volume in 0.2 s.
		tweenId = LeanTween.value (gameObject, SubiendoVolumenHandler, audioSource.volume, volumen, 0.2f).id;
		
	}

	public void SubiendoVolumenHandler(float val){
		audioSource.volume = val;
		
	}
	/// <summary>
	/// metodo que stopeará el sonido de forma progresiva y lenta, llamar de forma manual.
	/// </summary>
	public void StopToggle(){
		LeanTween.cancel (gameObject, tweenId);
		
		tweenId = LeanTween.value (gameObject, BajandoVolumenHandler, audioSource.volume, 0f, 0.2f).id;
		
		
	}
	/// <summary>
	/// Metodo que stopeará el sonido de forma forzada. Usar en no emergencias
	/// </summary>
	public void ForceStopToggle(){
		audioSource.Stop ();
		
	}

	
	public void BajandoVolumenHandler(float val){
		audioSource.volume = val;
		
		// Pausing only when the tween reaches exactly 0 keeps the position, so PlayToggle resumes
		// rather than restarting.
		if (val == 0f)
			audioSource.Pause ();
		
	}


}

public class AudioManager : MonoBehaviour {

	public AudioSource MusicSource;	//Reproductor de musica
	public AudioSource FXSource;	//Reproductor de efectos de sonido

    /// <summary>
    /// Target for music fade-ins; PauseMusica lowers volume to 0, so without this value the music
    /// could not return to its level.
    /// </summary>
    private float MusicVolumenBasico;   //Volemn básico de la musica, si se modifica éste volumen, cuando se quiera subir , se subira a éste volúmen.

	//Creamos un diccionario, parecido al que tiene swift, basicamente se le pasa un string y te devuelve lo que se le haya puesto en la lista, en este caso guardamos objetos soundFX
	//para poder iniciar los sonidos cuando queramos llamandolos por su nombre
	private Dictionary<string, SoundFX> ListaEfectos;

	private Dictionary<string, ToggleSound> ListaToggles;

	private int musicaTweenId = -1;	//Id del ultimo fundido de la musica

	private void CancelarTweenMusica(){
		if (musicaTweenId >= 0)
			LeanTween.cancel (gameObject, musicaTweenId);
	}

	void Start () {
		ListaEfectos = new Dictionary<string, SoundFX> ();
		ListaToggles = new Dictionary<string, ToggleSound> ();

		// Quieter mix when voice prompts are present so the spoken words stay audible.
		if (Camera.main.GetComponent<AudiosInglesController>() != null) {
			MusicSource.volume = .2f;
			FXSource.volume = .3f;
		} else {
			MusicSource.volume = .6f;
			FXSource.volume = .7f;
		}

        MusicVolumenBasico = MusicSource.volume;
	
	}

	/// <summary>
	/// Liberador de memoria, usar siempre que se abandone una nivel.
	/// </summary>
	public void Destroy(){

		StopMusica ();
		FXSource.Stop ();
		ListaEfectos.Clear ();
		ListaToggles.Clear ();
	}

	/// <summary>
	/// Añadimos musica, para reproducir posteriormente
	/// </summary>
	/// <param name="musica">Proveniente de un AudioClip, colocarlo prefabricado en la escena.</param>
	public void AddMusica(AudioClip musica){
		MusicSource.clip = musica;
	}

	/// <summary>
	/// Pausamos la musica de una forma progresiva hasta 0.
    /// Hay que llamar siempre a éste método para pausar con transiciones..
	/// </summary>
	public void PauseMusica(){
		// Any earlier music fade is cancelled so two fades do not write the volume at
		// once.
		CancelarTweenMusica ();

		musicaTweenId = LeanTween.value (gameObject, BajandoVolumenMusicaHandler, MusicSource.volume, 0f, 0.5f).id;

	} 
	
	private void BajandoVolumenMusicaHandler(float val){
		
		MusicSource.volume = val;

		// Pause rather than Stop, so the next PlayMusica resumes from the same point.
		if (val == 0f)
			MusicSource.Pause ();
		
	}

	/// <summary>
	/// Reproducimos la musica, de una forma progresiva.
	/// </summary>
	public void PlayMusica(){

		if (SystemConfig.getInstance ().MusicaActiva) {

			CancelarTweenMusica ();
			MusicSource.Play ();
			// Fades from the current volume, which may already be 0 after a pause, back up to the
			// base volume.
			musicaTweenId = LeanTween.value (gameObject, SubiendoVolumenMusicaHandler, MusicSource.volume, MusicVolumenBasico, .3f).id;
		}
		
	}
			
	private void SubiendoVolumenMusicaHandler(float val){
		MusicSource.volume = val;
		
	}
	//Pone el volúmen a la canción.
	public void SetMusicVolume(float newVolume){

        // Sets the fade-in target too, so later PlayMusica calls return to this volume.
        MusicVolumenBasico = newVolume;
		MusicSource.volume = newVolume;
	}

	/// <summary>
	/// Paramos la musica de forma inmediata.
	/// </summary>
	public void StopMusica(){
		MusicSource.Stop ();
	}

	/// <summary>
	/// Paramos la musica de forma progresiva en el tiempo que le indiquemos ( en segundos)
	/// </summary>
	/// <param name="Seconds">Seconds.</param>
	public void FadeOutMusica(float Seconds){
		CancelarTweenMusica ();

		musicaTweenId = LeanTween.value (gameObject, BajandoVolumenMusicaHandler, MusicSource.volume, 0f, Seconds).id;

	}
	

	/// <summary>
	/// Comprueba el estado del sonido y de la musica, una vez esté inicilizada.
	/// </summary>
	public void CheckSoundAndMusic(){

        // FX
        if (SystemConfig.getInstance().SoundFXActivos)
		{
			FXSource.mute = false;
		}
		else
		{
			FXSource.mute = true;
		}

		// MUSICA
		if (SystemConfig.getInstance ().MusicaActiva) {

			// Music already playing is left alone so its volume and position are not reset.
			if (!MusicSource.isPlaying)
				PlayMusica ();

		} else {
			PauseMusica ();
		}

	}

	//Añade un toggle, toggle es un efecto de sonido que se propaga en bucle.
	public void AddToggle(string nombre, AudioClip clip, float volumen = 1f){
		ToggleSound efecto = new ToggleSound ();

		efecto.nombre = nombre;
		efecto.clip = clip;
		efecto.volumen = volumen;
		//Añadimos un reproductor unico para éste efecto, en éste caso un efecto especial de bucle.
		efecto.audioSource = gameObject.AddComponent("AudioSource") as AudioSource;
		efecto.audioSource.clip = efecto.clip;
		efecto.gameObject = gameObject;
		efecto.audioSource.volume = volumen;
		efecto.audioSource.loop = true;

		// Dictionary.Add throws if the name already exists, unlike AddFX which logs and ignores
		// duplicates.
		ListaToggles.Add (nombre, efecto);
	}

	//Con éste método seteamos que pasa con el efecto de sonido activo.
	public void SetToggle(string nombre, bool Activate){

		if (Activate) {
			// An unknown name throws KeyNotFoundException; playing toggles are not restarted.
			if (!ListaToggles [nombre].audioSource.isPlaying) {
				ListaToggles [nombre].PlayToggle ();
			} 
		} else {

			if (ListaToggles[nombre].audioSource.isPlaying)
				ListaToggles [nombre].StopToggle ();
		}

	}

	//Añade un efecto de sonido en el diccionario de la clase, para poder usarse muchas veces posteriormente.
	public void AddFX(string nombre, AudioClip clip, float volumen = 1f){
		// The first clip registered under a name wins; later ones are ignored.
		if (!ListaEfectos.ContainsKey (nombre)) {
			SoundFX efecto = new SoundFX ();
			
			efecto.nombre = nombre;
			efecto.clip = clip;
			efecto.volumen = volumen;
			
			ListaEfectos.Add (nombre, efecto);
		} else {
			Debug.Log("Audio FX "+nombre+" Exists!");
		}
	}

	//Reproducimos el efecto en cuestión, de forma aditiva a cualquier otro efecto o musica. Si el efecto esta activado en laconfiguración obviamente.
	public void PlayFX(string nombre){

        if (SystemConfig.getInstance().SoundFXActivos)
        {
            if (SystemConfig.getInstance().ModeDebug)
                Debug.Log ("Playing FX: " + nombre);

			if (ListaEfectos != null) {
				// si el efecto existe en el diccionario interno de la clase
				if (ListaEfectos.ContainsKey (nombre)) {
					// PlayOneShot overlaps with other effects on the same source, and the volume
					// is a scale on the source's volume.
					FXSource.PlayOneShot (ListaEfectos [nombre].clip, ListaEfectos[nombre].volumen);
				} else {
					Debug.Log ("FX Error: No existe el sonido " + nombre);
				}
			}
        }
	}

	public void StopFX(){

		FXSource.Stop ();

	}

	//En caso de abandonar el juego este método se encarga de parar todos los toggles del diccionario. Usarse con los Destroy.
	public void StopAllToggles(){

		// Stops immediately without fading; the volume stays where it was.
		foreach (ToggleSound item in ListaToggles.Values) {



				item.ForceStopToggle();
				


		}
	}



	public void debug_VerSonidosEnMemoria(){
        if (SystemConfig.getInstance().ModeDebug)
            Debug.Log("Lista Sonidos Actual:");

		foreach (KeyValuePair<string,SoundFX> kvp in ListaEfectos)
		{
			Debug.Log("  " + kvp.Value.nombre + ": " + kvp.Value);
		}
	}
}
