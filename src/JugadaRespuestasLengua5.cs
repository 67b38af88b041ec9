using System.Collections.Generic;
public class JugadaRespuestasLengua5
{
	public List<string> letras;
	public string pregunta;
	public int id;
	public List<int> cortarletras;
	public List<int> madriguera;
	/// <summary>
	/// This index must match the id of the correct answer; it picks which letter string in the
	/// group forms the right answer.
	/// </summary>
	public int indicegrupoletrascorrecto;
	//indicegrupoletrascorrecto es el indice en el grupo de cadenas de letras que debe formar la cadena buena. coincide con el id de la respuesta buena (el "good").

	public JugadaRespuestasLengua5 (int idJugada, List<string> letras, string pregunta, List<int> cortarletras, List<int> madriguera, int indicegrupoletrascorrecto)
	{
		id = idJugada;
		this.pregunta = pregunta;
		this.letras = letras;
		this.cortarletras = cortarletras;
		this.madriguera = madriguera;
		this.indicegrupoletrascorrecto = indicegrupoletrascorrecto;
	}

	public override string ToString(){
		string str = string.Empty;
		
		str += id + "-"; 
		// madriguera is a List, so concatenation prints its type name, not the burrow values.
		str += pregunta + "-" + madriguera;
		return str;
	}


}
