/*
 * Holds one round's question, its answer texts, which answer is correct and the audio ids for the
 * question and each answer.
 */
using System.Collections.Generic;

public class JugadaRespuestasIngles4
{
    public List<string> respuestas;

    public string pregunta;

    public int id;

    public int indicerespuestacorrecta;

    public int preguntaAudio;

    public List<int> respuestaAudios;

    public JugadaRespuestasIngles4(int idJugada, List<string> respuestas, string pregunta, int indicerespuestacorrecta, int preguntaAudio, List<int> respuestaAudios)
    {
        this.id = idJugada;
        this.pregunta = pregunta;
        this.respuestas = respuestas;
        this.preguntaAudio = preguntaAudio;
        this.indicerespuestacorrecta = indicerespuestacorrecta;

        this.respuestaAudios = respuestaAudios;
    }

    public override string ToString()
    {
        // Joins the id, each answer, the question and the correct index with dashes. For example,
        // id 3 with answers "a" and "b", question "q" and index 1 gives "3-a-b-q-1".
        string texto = string.Empty;
        texto += this.id.ToString() + "-";
        foreach (string res in respuestas)
        {
            texto += res.ToString() + "-";
        }
        texto += this.pregunta + "-" + this.indicerespuestacorrecta;
        return texto;
    }
}
