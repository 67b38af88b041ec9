using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Fills a Partida with session results. Every writer does nothing unless the player is logged in.
/// </summary>
public class MetricsController
{
    public MetricsController() {}
    private static MetricsController _instance = null;

	/**
	 * Get singleton Instance
	 */
    public static MetricsController getInstance() {
        if (_instance == null) {
        	_instance = new MetricsController ();
        }
        return _instance;
    }//end method getInstance

	/**
	 * Starup to begin metrics 
	 */
	public void StartMetrics(Partida partida, int level){
		if (PlayerController.getInstance()._login) {
			partida.Atributos = new List<Atributo> ();
			partida.Jugadas = new List<Jugada> ();

			partida.Enano = PlayerController.getInstance()._enanoActual.Id;
			partida.Juego = GamesManager.getInstance ().myGameSelect.Configtitle;
			partida.Conexion = GetDateString ();
			partida.Descripcion = GamesManager.getInstance ().myGameSelect.Descripcion;
			partida.Nivel = level;
		}//end if PlayerController.loginOK


	}//end method

	/**
	 * Stats game, with atributes
	 * StartMetrics must initialize object partida
	 * Se agrega atributos al resultado del ejercicio
	 */
	public void AddAttributePlay(Partida partida, int stars, float timeGame, int score, float timeLeft, int exerciseNow, int exercise, int totalFails){
		if (PlayerController.getInstance()._login) {
			partida.Estrellas = stars;
			partida.TiempoReferencia = timeGame;
			partida.Score = score;
			// Both times are rounded to one decimal before subtracting. For example, 60.04 and
			// 12.36 become 60.0 - 12.4 = 47.6.
			partida.TiempoUsado = (Mathf.Round(timeGame * 10.0f) / 10.0f) - (Mathf.Round(timeLeft * 10.0f) / 10.0f);
			
			//Se agrega el ultimo ejercicio si es el caso
			if(exerciseNow < exercise)
				partida.UltimoEjercicio = exerciseNow;
			
			partida.Fallos = totalFails;
			// The number of the current exercise is recorded as the count of hits.
			partida.Aciertos = exerciseNow;
			partida.EjercicioReferencia = exercise;
		}//end if PlayerController.loginOK
	}//end method

	/**
	 * Only in method must save Jugada
	 * StartMetrics must initialize object partida
	 * AddAttributePlay may initializa properties
	 */
	public void NewMetricPlay(Partida partida, string playdescription, int rightsExercise, int failsExercise, float timeToHitExercise)
	{
		if (SystemConfig.getInstance ().ModeDebug) {
			Debug.Log ("newmetricplay " + rightsExercise + " " + failsExercise + " " + playdescription + " "+timeToHitExercise);
		}

		if (PlayerController.getInstance()._login) {
			Jugada Jugada = new Jugada ();
			Jugada.Descripcion = playdescription;
			Jugada.Fallos = failsExercise;
			Jugada.TiempoEjercicio = Mathf.Round (timeToHitExercise * 10.0f) / 10.0f;
			Jugada.Acierto = rightsExercise;

			partida.Jugadas.Add (Jugada);
		}//end if PlayerController.loginOK
	}//end method

	/**
	 * Save Jugada data when no end move
	 */
	public void SaveMetricNoEndMove(Partida partida, string descripcion, float timeToHitExercise, int failsExercise)
	{
		if (PlayerController.getInstance()._login) {
			Jugada Jugada = new Jugada ();
			Jugada.Descripcion = descripcion;
			Jugada.Fallos = failsExercise;
			Jugada.TiempoEjercicio = Mathf.Round (timeToHitExercise * 10.0f) / 10.0f;
			// A move that did not end counts as no hit.
			Jugada.Acierto = 0;

			partida.Jugadas.Add (Jugada);
		}//end if PlayerController.loginOK
		if (SystemConfig.getInstance ().ModeDebug) {
			Debug.Log("SaveMetricNoEndMove  " + failsExercise + "  "+timeToHitExercise);
		}
	}//end method

	/// <summary>
	/// Local time with no zero padding, e.g. 2 March 9:05:07 gives "-3-2 9:5:7" after the year.
	/// </summary>
	private string GetDateString()
	{
		return System.DateTime.Now.Year + "-" 
			+ System.DateTime.Now.Month + "-" 
			+ System.DateTime.Now.Day + " " 
			+ System.DateTime.Now.Hour + ":" 
			+ System.DateTime.Now.Minute + ":" 
			+ System.DateTime.Now.Second;
	}
}//end class
