/// <summary>
/// Holds a play's id, question text and correct answer number; ToString joins them with hyphens, so
/// id 3, "2+2" and 4 give "3-2+2-4".
/// </summary>
public class JugadaRespuestasMatematicas5
{
	public string pregunta;
	
	public int id;
	
	public int respuestacorrecta;
	
	public JugadaRespuestasMatematicas5(int idJugada, string pregunta, int respuestacorrecta)
	{
		this.id = idJugada;
		this.pregunta = pregunta;
		this.respuestacorrecta = respuestacorrecta;
	}
	
	public override string ToString()
	{
		string result = string.Empty;
		result += this.id.ToString () + "-";
		result +=  this.pregunta + "-" + this.respuestacorrecta;
		return result;
	}
}
