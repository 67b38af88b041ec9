/*
 * Plays voice clips for a bonus English level through the AudioSource attached to this object,
 * choosing answer clips by letter or by index and question clips by index. Every clip goes through
 * PlayOneShot, so a new clip plays over any one still sounding instead of cutting it off. The only
 * state is the two clip arrays filled in the inspector.
 */
using UnityEngine;

public class AudiosBonusIngles2 : MonoBehaviour {

	public AudioClip[] ListAudiosRespuestas;
	public AudioClip[] ListAudiosPreguntas;
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Each letter A to Z, upper or lower case, maps to its place in the alphabet as an index into
	/// ListAudiosRespuestas: "c" or "C" plays element 2 and "Z" plays element 25. Any other string,
	/// including a longer word or an empty one, matches no case and plays nothing. The array needs
	/// at least 26 clips for every letter to have a clip.
	/// </summary>
	public void startAudioLetra(string Letra)//Iniciamos el audio en concreto dependiendo de la letra
	{
		switch(Letra)
		{
		case "A":
		case "a":
			audio.PlayOneShot(ListAudiosRespuestas[0]);
			break;
			
		case "B":
		case "b":
			audio.PlayOneShot(ListAudiosRespuestas[1]);
			break;
			
		case "C":
		case "c":
			audio.PlayOneShot(ListAudiosRespuestas[2]);
			break;

		case "D":
		case "d":
			audio.PlayOneShot(ListAudiosRespuestas[3]);
			break;

		case "E":
		case "e":
			audio.PlayOneShot(ListAudiosRespuestas[4]);
			break;

		case "F":
		case "f":
			audio.PlayOneShot(ListAudiosRespuestas[5]);
			break;

		case "G":
		case "g":
			audio.PlayOneShot(ListAudiosRespuestas[6]);
			break;

		case "H":
		case "h":
			audio.PlayOneShot(ListAudiosRespuestas[7]);
			break;

		case "I":
		case "i":
			audio.PlayOneShot(ListAudiosRespuestas[8]);
			break;

		case "J":
		case "j":
			audio.PlayOneShot(ListAudiosRespuestas[9]);
			break;

		case "K":
		case "k":
			audio.PlayOneShot(ListAudiosRespuestas[10]);
			break;

		case "L":
		case "l":
			audio.PlayOneShot(ListAudiosRespuestas[11]);
			break;

		case "M":
		case "m":
			audio.PlayOneShot(ListAudiosRespuestas[12]);
			break;

		case "N":
		case "n":
			audio.PlayOneShot(ListAudiosRespuestas[13]);
			break;

		case "O":
		case "o":
			audio.PlayOneShot(ListAudiosRespuestas[14]);
			break;

		case "P":
		case "p":
			audio.PlayOneShot(ListAudiosRespuestas[15]);
			break;

		case "Q":
		case "q":
			audio.PlayOneShot(ListAudiosRespuestas[16]);
			break;

		case "R":
		case "r":
			audio.PlayOneShot(ListAudiosRespuestas[17]);
			break;

		case "S":
		case "s":
			audio.PlayOneShot(ListAudiosRespuestas[18]);
			break;

		case "T":
		case "t":
			audio.PlayOneShot(ListAudiosRespuestas[19]);
			break;

		case "U":
		case "u":
			audio.PlayOneShot(ListAudiosRespuestas[20]);
			break;

		case "V":
		case "v":
			audio.PlayOneShot(ListAudiosRespuestas[21]);
			break;

		case "W":
		case "w":
			audio.PlayOneShot(ListAudiosRespuestas[22]);
			break;

		case "X":
		case "x":
			audio.PlayOneShot(ListAudiosRespuestas[23]);
			break;

		case "Y":
		case "y":
			audio.PlayOneShot(ListAudiosRespuestas[24]);
			break;

		case "Z":
		case "z":
			audio.PlayOneShot(ListAudiosRespuestas[25]);
			break;
		}
		
	}
	
	
	/// <summary>
	/// Only the upper bound is checked, so callers must pass an index of zero or more; an index at
	/// or past the end of the array is ignored and plays nothing.
	/// </summary>
	public void startAudioRespuesta(int index)//Iniciamos el audio en concreto dependiendo del índice
	{
		if (index < ListAudiosRespuestas.Length) {
			audio.PlayOneShot(ListAudiosRespuestas[index]);
		}
	}
	/// <summary>
	/// Same rule as for answers, applied to ListAudiosPreguntas: the index must be zero or more,
	/// and one past the end plays nothing.
	/// </summary>
	public void startAudioPregunta(int index)//Iniciamos el audio en concreto dependiendo del índice
	{
		if (index < ListAudiosPreguntas.Length) {
			audio.PlayOneShot(ListAudiosPreguntas[index]);
		}
	}
	
}
