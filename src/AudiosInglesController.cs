using UnityEngine;

public class AudiosInglesController : MonoBehaviour {

	/// <summary>
	/// Answer and question clips are looked up by index; -1 means no clip.
	/// </summary>
	public AudioClip[] ListAudiosRespuestas;
	public AudioClip[] ListAudiosPreguntas;
    private AudioClip LastSonidoPregunta;
	
	private AudioSource FXLocuciones;
	
	// Use this for initialization
	void Start () {
		
		FXLocuciones = GetComponent<AudioSource> (); //Guardamos el audioSource

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void startAudioRespuesta(int index){//Iniciamos el audio en concreto dependiendo del índice
		
			// Negative indices other than -1 still pass this check and would throw.
			if(index != -1 && index < ListAudiosRespuestas.Length)
			{
				
				FXLocuciones.clip = ListAudiosRespuestas[index];	//asignamos el audio a nuestro "componente" de audio
				FXLocuciones.Play();		//iniciamos la locución	
				
			}
		
	}
	
	/// <summary>
	/// Returns 0 for an out-of-range index, so callers waiting on the length do not wait at all.
	/// </summary>
	public float LenghtAudioRespuesta(int index){
		
		float timeReturn = 0.0f;
		
		if( index != -1 && index < ListAudiosRespuestas.Length)
		
			timeReturn = ListAudiosRespuestas[index].length;
		
		
		return timeReturn;
		
	}
	public float LenghtAudioPregunta(int index){
		
		float timeReturn = 0.0f;
		
		if(index != -1 && index < ListAudiosPreguntas.Length)

			timeReturn = ListAudiosPreguntas[index].length;
		
		
		return timeReturn;
		
	}
	
	public void startAudioRespuestawWithoutTime(int index)//Iniciamos el audio en concreto dependiendo del índice
	{
			if(index != -1 && index < ListAudiosRespuestas.Length)
			{
				// PlayOneShot leaves the current clip in place, so RepetirUltimaPregunta still
				// replays the last clip set with Play.
				FXLocuciones.PlayOneShot(ListAudiosRespuestas[index]);
			}
		
	}
	public void startAudioPregunta(int index)//Iniciamos el audio en concreto dependiendo del índice
	{
		if(index != -1 && index < ListAudiosPreguntas.Length)
			{
				FXLocuciones.clip = ListAudiosPreguntas[index];	//asignamos el audio a nuestro "componente" de audio
				FXLocuciones.Play();		//iniciamos la locución
			}
		
	}
	
	public void PauseAllAudios()
	{
		if(FXLocuciones.isPlaying)
			FXLocuciones.Pause();		//pausamos la locución
		
	}
	
	public void PlayAllAudios()
	{
		
		// Play restarts the clip from the start unless it was paused, in which case it resumes.
		FXLocuciones.Play();		//iniciamos la locución
		
	}	

    /// <summary>
    /// Replays whatever clip was last set with startAudioRespuesta or startAudioPregunta, from the
    /// start.
    /// </summary>
    public void RepetirUltimaPregunta()
    {
        if (!FXLocuciones.isPlaying)
        {
            FXLocuciones.Play();
        }
        else
        {
            FXLocuciones.Stop();
            FXLocuciones.Play();
        }
    }

    public void Parar()
    {
        FXLocuciones.Stop();
    }
}
