/*
 * Carries one question, its answers and related numbers as public fields. The constructor keeps
 * references to the lists passed in, so later changes to those lists show here. ToString gives the
 * id, a dash and the question: id 4 with question "Cat?" gives "4-Cat?".
 */
using System.Collections.Generic;

public class JugadaRespuestasGeneral {

	public int id;
	public string pregunta;
	public List<object> respuestas;
	public List<int> indicerespuestacorrecta;
	public List<int> contadorrespuestacorrecta;

	public int tipo;
	public List<int> respuestasaudios;
	public int preguntaaudio;

	public JugadaRespuestasGeneral(int idJugada, string pregunta, List<object> respuestas, List<int> indicerespuestacorrecta,List<int> contadorrespuestacorrecta, int tipo,List<int> respuestasaudios,int preguntaaudio){
		
		this.id = idJugada;
		this.pregunta = pregunta;
		this.respuestas = respuestas;
		this.indicerespuestacorrecta = indicerespuestacorrecta;
		this.contadorrespuestacorrecta = contadorrespuestacorrecta;
		this.tipo = tipo;
		this.respuestasaudios=respuestasaudios;
		this.preguntaaudio=preguntaaudio;
	}

	public override string ToString ()
	{
		string cadena = string.Empty;
		cadena = cadena + this.id.ToString()+"-";
		cadena=cadena+this.pregunta;
		return cadena;
	}
}
