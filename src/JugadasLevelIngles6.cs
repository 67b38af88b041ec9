/*
 * Builds four sentence lists, one per level, through Move, and keeps them in a shared instance
 * that is created on the first getInstance call and rebuilt by ResetJugadasLevel. Move copies the
 * given words into a list and pairs them with the positions 0 up to their count minus one as the
 * eating order. It also passes the id again as the sentence's clip. Ids run from 0 to 31 across
 * the four lists with no repeats, so each row has a clip of its own.
 */
using System.Collections.Generic;

/// <summary>
/// Sentences of Ingles game 6 "Bit Space", one list for every level: two blanked words a sentence at
/// level 1, three at levels 2 and 3, four at level 4. Each word appears once in its sentence, in the
/// order it is eaten, so blanking and colouring touch only that word. respuestaAudio is the sentence's
/// clip, its id.
/// </summary>
public class JugadasLevelIngles6
{
	/// <summary>
	/// Set lazily by getInstance; a reset makes a new object, so references taken before it keep
	/// pointing at the old lists.
	/// </summary>
	private static JugadasLevelIngles6 instance;
	public List<JugadaRespuestasIngles6> LevelMoves1;
	public List<JugadaRespuestasIngles6> LevelMoves2;
	public List<JugadaRespuestasIngles6> LevelMoves3;
	public List<JugadaRespuestasIngles6> LevelMoves4;

	public JugadasLevelIngles6 () {
		// Row 0 yields the words "Sun" and "star", the order 0, 1 and clip 0. The number of words
		// in a row is set only by how many are passed, so adding a word to a row lengthens its
		// order list to match.
		LevelMoves1 = new List<JugadaRespuestasIngles6> {
			Move (0, "The Sun is a big star.", "Sun", "star"),
			Move (1, "The Moon is white.", "Moon", "white"),
			Move (2, "I can see the planets.", "see", "planets"),
			Move (3, "Mars is a red planet.", "Mars", "red"),
			Move (4, "The rocket is fast.", "rocket", "fast"),
			Move (5, "Stars shine at night.", "Stars", "night"),
			Move (6, "The astronaut can fly.", "astronaut", "fly"),
			Move (7, "We live on the Earth.", "live", "Earth") };
		LevelMoves2 = new List<JugadaRespuestasIngles6> {
			Move (8, "The Sun is very hot today.", "Sun", "hot", "today"),
			Move (9, "An astronaut wears a helmet.", "astronaut", "wears", "helmet"),
			Move (10, "The Moon goes round the Earth.", "Moon", "round", "Earth"),
			Move (11, "My rocket has two big wings.", "rocket", "two", "wings"),
			Move (12, "Jupiter is a giant planet.", "Jupiter", "giant", "planet"),
			Move (13, "We can see stars at night.", "see", "stars", "night"),
			Move (14, "The alien has green eyes.", "alien", "green", "eyes"),
			Move (15, "Saturn has big rings.", "Saturn", "big", "rings") };
		LevelMoves3 = new List<JugadaRespuestasIngles6> {
			Move (16, "The astronauts are flying to the Moon.", "astronauts", "flying", "Moon"),
			Move (17, "Venus is the hottest planet.", "Venus", "hottest", "planet"),
			Move (18, "The spaceship lands on Mars.", "spaceship", "lands", "Mars"),
			Move (19, "We look at the stars with a telescope.", "look", "stars", "telescope"),
			Move (20, "The comet has a long bright tail.", "comet", "bright", "tail"),
			Move (21, "Neptune is a cold blue planet.", "Neptune", "cold", "blue"),
			Move (22, "The robot is walking on the Moon.", "robot", "walking", "Moon"),
			Move (23, "There are eight planets in our solar system.", "eight", "solar", "system") };
		LevelMoves4 = new List<JugadaRespuestasIngles6> {
			Move (24, "The brave astronaut is floating in space.", "brave", "astronaut", "floating", "space"),
			Move (25, "Our rocket flies faster than a plane.", "rocket", "flies", "faster", "plane"),
			Move (26, "The little alien is eating a green apple.", "little", "alien", "eating", "apple"),
			Move (27, "At night the Moon shines in the dark sky.", "night", "Moon", "shines", "sky"),
			Move (28, "Earth is the third planet from the Sun.", "Earth", "third", "planet", "Sun"),
			Move (29, "The children want to visit the stars.", "children", "want", "visit", "stars"),
			Move (30, "My friend and I are watching a comet.", "friend", "are", "watching", "comet"),
			Move (31, "The space station moves around the Earth.", "space", "station", "moves", "Earth") };
	}

	// The words are eaten in the order they are written: 0, 1, 2...
	private static JugadaRespuestasIngles6 Move (int id, string pregunta, params string[] palabras)
	{
		// The order list has one entry per word, so its length always matches palabras; an empty
		// word list gives an empty order.
		List<int> orden = new List<int> ();
		for (int i = 0; i < palabras.Length; i++) {
			orden.Add (i);
		}
		// A new list is made from the params array, so later changes to the move's words do not
		// reach the caller's array.
		return new JugadaRespuestasIngles6 (id, pregunta, new List<string> (palabras), orden, id);
	}

	public static JugadasLevelIngles6 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelIngles6();
		}
		return instance;
	}

	public void ResetJugadasLevel(){
		instance = new JugadasLevelIngles6 ();
	}
}
