/*
 * Holds a question, its answer strings, the correct-answer indices and integer audio values, and
 * renders them as one dash-separated string.
 */
using System.Collections.Generic;

public class JugadaRespuestasBonusIngles2
{

    public List<string> respuestas;
    public string pregunta;
    public int id;
    public List<int> indicerespuestacorrecta;

    public List<int> respuestasaudios;
    public int preguntaaudio;


    public JugadaRespuestasBonusIngles2(int idJugada,List<string> respuestas, string pregunta, List<int> indicerespuestacorrecta,List<int>respuestasaudios,  int preguntaaudio)
    {
        this.id = idJugada;
        this.pregunta = pregunta;
        // The lists are stored by reference, so later changes the caller makes to them show up
        // here.
        this.respuestas = respuestas;
        this.indicerespuestacorrecta = indicerespuestacorrecta;
        this.preguntaaudio = preguntaaudio;
        this.respuestasaudios = respuestasaudios;
    }

    public override string ToString()
    {
        string resultado = string.Empty;
        resultado += id.ToString() + "-";
        foreach (var respuesta in respuestas)
        {
            resultado += respuesta.ToString() + "-";
        }
        // For id 3, answers a and b, question q and indices 0 and 2, the result is 3-a-b-q-0,2;
        // the audio fields are left out.
        resultado += pregunta + "-" + string.Join(",", indicerespuestacorrecta.ConvertAll(i => i.ToString()).ToArray());

        return resultado;

    }
}
