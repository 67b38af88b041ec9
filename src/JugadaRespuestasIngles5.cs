using UnityEngine;

/// <summary>
/// One exercise of Ingles game 5 "Bit City": the instruction and its clip, the cell the robot starts
/// on and the way it faces (0 +X, 1 the row above, 2 -X, 3 the row below), the building to stop in
/// front of and the fewest moves (moves and turns) to face it. Cells are 1-based (column, row). With
/// ayuda the robot first walks to casillaayuda, and the count starts there, facing orientacioninicio.
/// </summary>
public class JugadaRespuestasIngles5
{
	public int id;
	public string pregunta;
	public int preguntaAudio;
	public bool ayuda;
	public Vector2 casillaayuda;
	public Vector2 casillasalida;
	public int orientacioninicio;
	public int numpasosminimos;
	public int indiceedificioobjetivo;

	public JugadaRespuestasIngles5(int idJugada, string pregunta, int preguntaAudio, bool ayuda, Vector2 casillaayuda, Vector2 casillasalida, int orientacioninicio, int numpasosminimos, int indiceedificioobjetivo)
	{
		this.id = idJugada;
		this.pregunta = pregunta;
		this.preguntaAudio = preguntaAudio;
		this.ayuda = ayuda;
		this.casillaayuda = casillaayuda;
		this.casillasalida = casillasalida;
		this.orientacioninicio = orientacioninicio;
		this.numpasosminimos = numpasosminimos;
		this.indiceedificioobjetivo = indiceedificioobjetivo;
	}

	/// <summary>
	/// Example: id 3, "Go to the zoo.", building 15, 3 moves gives "3-Go to the zoo.-15-3".
	/// </summary>
	public override string ToString()
	{
		return id + "-" + pregunta + "-" + indiceedificioobjetivo + "-" + numpasosminimos;
	}
}
