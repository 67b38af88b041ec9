using System.Collections.Generic;

public class JugadasLevelLengua3
{
	private static JugadasLevelLengua3 instance;
	public List<JugadaRespuestasLengua3> LevelMoves1;
	public List<JugadaRespuestasLengua3> LevelMoves2;
	public List<JugadaRespuestasLengua3> LevelMoves3;

	// Bloques fijos de Level1Lengua3.LevelCustom: 0-41 sinónimos (tipo 1), 42-83 antónimos (tipo 2),
	// 84-91 polisémicas (tipo 3), 92-142 familias de palabras (tipo 4). Cada grupo es una jugada por
	// palabra, cuyas respuestas son las otras palabras del grupo.
	private static readonly string[][] bloques = {
		new string[] { "bonito hermoso", "rápido veloz", "contento alegre", "enfadado enojado", "empezar comenzar",
			"terminar acabar", "charlar conversar", "mirar observar", "cara rostro", "casa vivienda", "coche automóvil",
			"regalo obsequio", "andar caminar", "tirar lanzar", "cansado agotado", "miedo temor", "perro can",
			"alumno estudiante", "pelo cabello", "barco buque", "valiente valeroso" },
		new string[] { "alto bajo", "grande pequeño", "gordo delgado", "frío caliente", "día noche", "abrir cerrar",
			"comprar vender", "dentro fuera", "limpio sucio", "lleno vacío", "duro blando", "joven viejo", "ancho estrecho",
			"fuerte débil", "encender apagar", "entrar salir", "ganar perder", "mojado seco", "cerca lejos",
			"primero último", "verdad mentira" },
		new string[] { "banco hoja", "sierra planta", "gato vela", "cola llama" },
		new string[] { "pan panadero panadería", "flor florero florista", "mar marino marinero", "zapato zapatero zapatería",
			"libro librero librería", "fruta frutero frutería", "leche lechero lechería", "pescado pescadero pescadería",
			"juego jugar juguete", "papel papelera papelería", "carta cartero cartera", "hierro herrero herrería",
			"tierra terreno terrestre", "nieve nevar nevada", "dulce dulzura endulzar", "pintar pintor pintura",
			"reloj relojero relojería" }
	};

	public JugadasLevelLengua3 () {
		// Cada nivel construye sus propias jugadas, porque el juego marca used en ellas.
		LevelMoves1 = Jugadas(2);
		LevelMoves2 = Jugadas(3);
		LevelMoves3 = Jugadas(4);
	}

	// Las jugadas de los primeros tipos; cada palabra responde con las siguientes de su grupo, en círculo.
	private static List<JugadaRespuestasLengua3> Jugadas(int tipos) {
		List<JugadaRespuestasLengua3> jugadas = new List<JugadaRespuestasLengua3> ();
		for (int tipo = 1; tipo <= tipos; tipo++) {
			foreach (string grupo in bloques[tipo - 1]) {
				string[] palabras = grupo.Split (' ');
				int primera = jugadas.Count;
				for (int k = 0; k < palabras.Length; k++) {
					List<int> respuestas = new List<int> ();
					for (int r = 1; r < palabras.Length; r++) {
						respuestas.Add (primera + (k + r) % palabras.Length);
					}
					jugadas.Add (new JugadaRespuestasLengua3 (jugadas.Count, palabras[k], respuestas, tipo, false));
				}
			}
		}
		return jugadas;
	}

	public static JugadasLevelLengua3 getInstance(){
		if (instance == null) {
			instance = new JugadasLevelLengua3();
		}
		return instance;
	}

	public void ResetJugadasLevel(){
		instance = new JugadasLevelLengua3 ();
	}
}
