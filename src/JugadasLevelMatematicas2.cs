using System.Collections.Generic;

/// <summary>
/// The times of game 2, a list a level. Level 1: the clock shows o'clock and half past times, the
/// robots answer in digital. Level 2: the robot says quarters, the robots answer on their clocks.
/// Level 3: the robot says a time of day, the robots answer in 24-hour digital. Level 4: the robot
/// says five-minute times of day, the robots answer on their clocks. From level 2 each answer starts
/// with its whole hour, which picks the door's background (morning, afternoon or night).
/// </summary>
public class JugadasLevelMatematicas2
{
	private static JugadasLevelMatematicas2 instance;
	public List<JugadaRespuestasMatematicas2> LevelMoves1;
	public List<JugadaRespuestasMatematicas2> LevelMoves2;
	public List<JugadaRespuestasMatematicas2> LevelMoves3;
	public List<JugadaRespuestasMatematicas2> LevelMoves4;

	public JugadasLevelMatematicas2 () {

		LevelMoves1 = new List<JugadaRespuestasMatematicas2> {
			Jugada(0, "3:00", 1, 0, 0, "3:00", "12:15", "9:00"),
			Jugada(1, "6:00", 1, 0, 1, "12:30", "6:00", "7:00"),
			Jugada(2, "9:00", 1, 0, 2, "12:45", "10:00", "9:00"),
			Jugada(3, "1:00", 1, 0, 0, "1:00", "12:05", "11:00"),
			Jugada(4, "4:30", 1, 0, 1, "6:20", "4:30", "5:30"),
			Jugada(5, "7:00", 1, 0, 2, "12:35", "8:00", "7:00"),
			Jugada(6, "2:30", 1, 0, 0, "2:30", "6:10", "3:30"),
			Jugada(7, "10:00", 1, 0, 1, "12:50", "10:00", "2:00"),
			Jugada(8, "8:30", 1, 0, 2, "6:40", "9:30", "8:30"),
			Jugada(9, "12:00", 1, 0, 0, "12:00", "6:00", "11:00") };

		LevelMoves2 = new List<JugadaRespuestasMatematicas2> {
			Jugada(0, "Las cuatro y cuarto", 0, 1, 0, "4:15", "4:45", "3:15"),
			Jugada(1, "Las ocho y media", 0, 1, 1, "7:30", "8:30", "6:40"),
			Jugada(2, "Las once menos cuarto", 0, 1, 2, "11:15", "11:45", "10:45"),
			Jugada(3, "Las dos en punto", 0, 1, 0, "2:00", "12:10", "2:30"),
			Jugada(4, "Las seis y cuarto", 0, 1, 1, "6:45", "6:15", "3:30"),
			Jugada(5, "Las nueve menos cuarto", 0, 1, 2, "9:45", "9:15", "8:45"),
			Jugada(6, "Las cinco y media", 0, 1, 0, "5:30", "6:30", "6:25"),
			Jugada(7, "Las doce y cuarto", 0, 1, 1, "3:00", "12:15", "12:45"),
			Jugada(8, "Las siete menos cuarto", 0, 1, 2, "7:45", "7:15", "6:45"),
			Jugada(9, "Las tres y media", 0, 1, 0, "3:30", "6:15", "4:30") };

		LevelMoves3 = new List<JugadaRespuestasMatematicas2> {
			Jugada(0, "Las cinco de la tarde", 0, 0, 0, "17:00", "5:00", "15:00"),
			Jugada(1, "Las nueve de la noche", 0, 0, 1, "9:00", "21:00", "19:00"),
			Jugada(2, "Las diez de la mañana", 0, 0, 2, "22:00", "12:00", "10:00"),
			Jugada(3, "Las siete y media de la tarde", 0, 0, 0, "19:30", "7:30", "17:30"),
			Jugada(4, "Las ocho de la mañana", 0, 0, 1, "20:00", "8:00", "18:00"),
			Jugada(5, "Las once de la noche", 0, 0, 2, "11:00", "13:00", "23:00"),
			Jugada(6, "Las cuatro y cuarto de la tarde", 0, 0, 0, "16:15", "4:15", "14:15"),
			Jugada(7, "Las doce del mediodía", 0, 0, 1, "0:00", "12:00", "2:00"),
			Jugada(8, "Las tres y media de la tarde", 0, 0, 2, "3:30", "13:30", "15:30"),
			Jugada(9, "Las nueve menos cuarto de la mañana", 0, 0, 0, "8:45", "20:45", "9:45") };

		LevelMoves4 = new List<JugadaRespuestasMatematicas2> {
			Jugada(0, "Las ocho y veinte de la tarde", 0, 1, 0, "20:20", "8:20", "20:40"),
			Jugada(1, "Las diez y cinco de la mañana", 0, 1, 1, "22:05", "10:05", "10:25"),
			Jugada(2, "Las tres menos diez de la tarde", 0, 1, 2, "14:10", "2:50", "14:50"),
			Jugada(3, "Las once y veinticinco de la noche", 0, 1, 0, "23:25", "11:25", "23:35"),
			Jugada(4, "Las siete menos cinco de la mañana", 0, 1, 1, "18:55", "6:55", "7:55"),
			Jugada(5, "Las cinco y diez de la tarde", 0, 1, 2, "5:10", "17:50", "17:10"),
			Jugada(6, "Las diez menos veinte de la noche", 0, 1, 0, "21:40", "9:40", "22:20"),
			Jugada(7, "Las doce menos cinco de la mañana", 0, 1, 1, "23:55", "11:55", "12:05"),
			Jugada(8, "Las cuatro y veinticinco de la tarde", 0, 1, 2, "4:25", "16:35", "16:25"),
			Jugada(9, "Las siete y cinco de la tarde", 0, 1, 0, "19:05", "7:05", "19:25") };
	}

	static JugadaRespuestasMatematicas2 Jugada(int id, string pregunta, int tipopregunta, int tiporespuesta, int indicerespuestacorrecta, params string[] respuestas){
		return new JugadaRespuestasMatematicas2(id, new List<string>(respuestas), pregunta, indicerespuestacorrecta, tipopregunta, tiporespuesta);
	}

	public static JugadasLevelMatematicas2 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelMatematicas2();
		}
		return instance;
	}

	public void ResetJugadasLevel(){
		// A fresh shared copy; the caller that reset keeps this one's lists, so each play takes
		// lists no other play has removed rows from.
		instance = new JugadasLevelMatematicas2 ();
	}
}
