/*
 * Builds on Awake a static table of 37 syllable rounds, each pairing a two-syllable word with four
 * syllable options and a Spanish hint text describing the word. In every entry the word equals the
 * first option followed by the second, e.g. "SA" plus "PO" gives "SAPO". The last two options are
 * extra syllables, mostly "TEL" and "PI". Ids rise with list order but skip 13, 14, 25 and 27, so
 * the id and the list index part ways from the fourteenth entry on. All rounds start with usado
 * false.
 */
using UnityEngine;
using System.Collections.Generic;

public class JugadasLevel3Lengua1 : MonoBehaviour {

	/// <summary>
	/// Null until Awake assigns it; read by other code through the class name, so every instance
	/// shares it.
	/// </summary>
	public static List<Jugada3Lengua1> moves = null;

	// Use this for initialization
	void Awake () {
		moves = new List<Jugada3Lengua1>();

		// The arguments are the id, the four options, the word, the hint text, and usado.
		moves.Add(new Jugada3Lengua1(0, new string[] { "SA", "PO", "TEL", "PI" }, "SAPO", "Anfibio parecido a la rana.", false));
		moves.Add(new Jugada3Lengua1(1, new string[] { "PA", "LA", "TEL", "PI" }, "PALA", "Herramienta rectangular con un mango.", false));
		moves.Add(new Jugada3Lengua1(2, new string[] { "LU", "NA", "TEL", "PI" }, "LUNA", "Satélite de La Tierra.", false));
		moves.Add(new Jugada3Lengua1(3, new string[] { "PI", "NO", "TE", "PO" }, "PINO", "Árbol de hojas estrechas y puntiagudas.", false));
		// The only three-letter word: "O" and "LA" make "OLA", and its extra options "A" and "TE"
		// differ from the usual "TEL" and "PI".
		moves.Add(new Jugada3Lengua1(4, new string[] { "O", "LA", "A", "TE" }, "OLA", "Onda del mar.", false));
		moves.Add(new Jugada3Lengua1(5, new string[] { "PA", "TO", "TEL", "PI" }, "PATO", "Ave de pico plano y cuello corto.", false));
		moves.Add(new Jugada3Lengua1(6, new string[] { "ME", "LÓN", "TEL", "PI" }, "MELÓN", "Fruta verde ovalada jugosa y dulce.", false));
		moves.Add(new Jugada3Lengua1(7, new string[] { "MO", "NO", "TEL", "PI" }, "MONO", "Animal que anda a cuatro patas.", false));
		moves.Add(new Jugada3Lengua1(8, new string[] { "LA", "NA", "TEL", "PI" }, "LANA", "Pelo de la oveja.", false));
		moves.Add(new Jugada3Lengua1(9, new string[] { "MI", "EL", "TEL", "PI" }, "MIEL", "Líquido dulce que producen las abejas.", false));
		moves.Add(new Jugada3Lengua1(10, new string[] { "TA", "PA", "TEL", "PI" }, "TAPA", "Pieza que cubre algo que se abre.", false));
		// The word repeats its syllable, so the options hold two equal "NE" strings.
		moves.Add(new Jugada3Lengua1(11, new string[] { "NE", "NE", "TEL", "PI" }, "NENE", "Niño pequeño.", false));
		moves.Add(new Jugada3Lengua1(12, new string[] { "MUE", "LA", "TEL", "PI" }, "MUELA", "Diente grande para masticar.", false));
		// Id 15 follows id 12, so from here on the index is lower than the id; "MANO" sits at
		// index 13.
		moves.Add(new Jugada3Lengua1(15, new string[] { "MA", "NO", "TEL", "PI" }, "MANO", "Parte del cuerpo que tiene dedos.", false));
		moves.Add(new Jugada3Lengua1(16, new string[] { "TO", "RO", "TEL", "PI" }, "TORO", "Animal que es el macho de la vaca.", false));
		moves.Add(new Jugada3Lengua1(17, new string[] { "TA", "ZA", "TEL", "PI" }, "TAZA", "Vaso con asa.", false));
		moves.Add(new Jugada3Lengua1(18, new string[] { "SE", "TA", "TEL", "PI" }, "SETA", "Planta parecida a un champiñón.", false));
		moves.Add(new Jugada3Lengua1(19, new string[] { "CA", "JA", "TEL", "PI" }, "CAJA", "Objeto para guardar cosas con tapa.", false));
		moves.Add(new Jugada3Lengua1(20, new string[] { "LI", "BRO", "TEL", "PI" }, "LIBRO", "Conjunto de hojas para leer.", false));
		moves.Add(new Jugada3Lengua1(21, new string[] { "A", "TÚN", "TEL", "PI" }, "ATÚN", "Pez azul que se come.", false));
		moves.Add(new Jugada3Lengua1(22, new string[] { "BOL", "SO", "TEL", "PI" }, "BOLSO", "Bolsa de mano.", false));
		moves.Add(new Jugada3Lengua1(23, new string[] { "HO", "JA", "TEL", "PI" }, "HOJA", "Una parte de la planta.", false));
		moves.Add(new Jugada3Lengua1(24, new string[] { "BO", "TÓN", "TEL", "PI" }, "BOTÓN", "Cosa redonda para abrochar la ropa.", false));
		// Ids 25 and 27 are absent, so "RATÓN" has id 26 at index 23 and "SEÑAL" has id 28 at
		// index 24.
		moves.Add(new Jugada3Lengua1(26, new string[] { "RA", "TÓN", "TEL", "PI" }, "RATÓN", "Animal roedor más pequeño que una rata.", false));
		moves.Add(new Jugada3Lengua1(28, new string[] { "SE", "ÑAL", "TEL", "PI" }, "SEÑAL", "Marca que se hace para reconocer algo.", false));
		// From "NUBE" on, each entry has its own pair of extra options instead of "TEL" and "PI",
		// and most later entries use "SE" and "NO".
		moves.Add(new Jugada3Lengua1(29, new string[] { "NU", "BE", "VE", "MO" }, "NUBE", "Masa blanca que provoca la lluvia.", false));
		moves.Add(new Jugada3Lengua1(30, new string[] { "LLU", "VIA", "TE", "YA" }, "LLUVIA", "Agua que cae de las nubes.", false));
		moves.Add(new Jugada3Lengua1(31, new string[] { "PE", "RRO", "SE", "NO" }, "PERRO", "Animal de compañía.", false));
		moves.Add(new Jugada3Lengua1(32, new string[] { "NIE", "VE", "TI", "NA" }, "NIEVE", "Agua helada que cae de las nubes.", false));
		moves.Add(new Jugada3Lengua1(33, new string[] { "ME", "SA", "SE", "NO" }, "MESA", "Mueble para comer o apoyar cosas.", false));
		moves.Add(new Jugada3Lengua1(34, new string[] { "LE", "CHE", "SE", "NO" }, "LECHE", "Líquido blanco que viene de las vacas.", false));
		moves.Add(new Jugada3Lengua1(35, new string[] { "JA", "BÓN", "SE", "NO" }, "JABÓN", "Líquido que sirve para lavar.", false));
		moves.Add(new Jugada3Lengua1(36, new string[] { "CA", "LOR", "SE", "NO" }, "CALOR", "Subida de temperatura.", false));
		moves.Add(new Jugada3Lengua1(37, new string[] { "BUR", "LA", "SE", "NO" }, "BURLA", "Engañar a alguien.", false));
		moves.Add(new Jugada3Lengua1(38, new string[] { "BRIN", "CAR", "SE", "NO" }, "BRINCAR", "Saltar.", false));
		moves.Add(new Jugada3Lengua1(39, new string[] { "BRA", "VO", "SE", "NO" }, "BRAVO", "Valiente.", false));
		moves.Add(new Jugada3Lengua1(40, new string[] { "MA", "YOR", "SE", "NO" }, "MAYOR", "Más grande que.", false));
	}
}
