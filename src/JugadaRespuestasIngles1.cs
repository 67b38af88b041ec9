/*
 * Holds one question: its id, text, the answer texts with the index of the correct one, and audio
 * numbers for the question and each answer, all set once by the constructor.
 */
using System.Collections.Generic;

public class JugadaRespuestasIngles1  {
	public List<string> respuestas;

	public string pregunta;

	public int id;

	public int indicerespuestacorrecta;

	public List<int> respuestasaudios;
	public     int preguntaaudio;

	/// <summary>
	/// Constructor
	/// </summary>
	public JugadaRespuestasIngles1(int idJugada, List<string> respuestas ,string pregunta,int indicerespuestacorrecta,List<int> respuestasaudios,int preguntaaudio){
		id=idJugada;
		this.pregunta=pregunta;
		this.respuestas=respuestas;
		this.indicerespuestacorrecta=indicerespuestacorrecta;
		this.preguntaaudio=preguntaaudio;
		this.respuestasaudios=respuestasaudios;


	}

	/// <summary>
	/// Joins id, each answer, the question and the correct index with dashes, for example
	/// 4-cat-dog-What is it-1.
	/// </summary>
	public override string ToString ()
	{
		string str = string.Empty;
		str += id.ToString () + "-";
		foreach (string item in respuestas) {
			str += item.ToString () + "-";
		}
		str += pregunta + "-" + indicerespuestacorrecta;
		return str;
	}
}
