using System.Collections.Generic;

/// <summary>
/// One sentence of "Bit Space": the sentence, the words blanked in it, the order the snake must eat
/// them (indices into palabras) and the clip that reads the whole sentence.
/// </summary>
public class JugadaRespuestasIngles6
{
	public int id;

	public string pregunta;

	public List<string> palabras;

	public List<int> indicerecogerpalabra;

	public int respuestaAudio;

	public JugadaRespuestasIngles6(int idJugada, string pregunta, List<string> palabras, List<int> indicerecogerpalabra, int respuestaAudio)
	{
		this.id = idJugada;
		this.pregunta = pregunta;
		this.palabras = palabras;
		this.indicerecogerpalabra = indicerecogerpalabra;
		this.respuestaAudio = respuestaAudio;
	}

	/// <summary>
	/// Example: id 3, sentence "Mars is a red planet.", words Mars and red gives
	/// "3-Mars is a red planet.-Mars-red".
	/// </summary>
	public override string ToString()
	{
		string texto = this.id.ToString() + "-" + this.pregunta;
		foreach (string palabra in palabras)
		{
			texto += "-" + palabra;
		}
		return texto;
	}
}
