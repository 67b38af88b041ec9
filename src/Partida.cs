/*
 * Records one played session: player, game, level, connection time, summary statistics, and lists
 * of attributes and individual plays. ToString turns the record into a JSON object. Every member
 * is a plain get/set property with no checks.
 */
using UnityEngine;
using System;
using System.IO; //Al principio. Necesaria
using System.Collections.Generic;

[System.Serializable]
public class Partida{

    /// <summary>
    /// Both lists stay null until assigned; ToString then writes them as empty JSON arrays.
    /// </summary>
    List<Atributo> atributos;
	List<Jugada> jugadas;
	int enano;
	string juego;
	int padre;
	string conexion;
	string descripcion;
	int nivel;//level game

	/// <summary>
	/// Counts such as fallos and aciertos are stored as floats, and ToString writes all of these
	/// statistics as quoted strings.
	/// </summary>
	private float estrellas;
	private float tiempoReferencia;
	private float score;
	private float tiempoUsado;
	private float ultimoEjercicio;
	private float fallos;
	private float aciertos;
	private float ejercicioReferencia;



	public float Estrellas {
		get {
			return estrellas;
		}
		set {
			estrellas = value;
		}
	}

	public float TiempoReferencia {
		get {
			return tiempoReferencia;
		}
		set {
			tiempoReferencia = value;
		}
	}

	public float Score {
		get {
			return score;
		}
		set {
			score = value;
		}
	}

	public float TiempoUsado {
		get {
			return tiempoUsado;
		}
		set {
			tiempoUsado = value;
		}
	}

	public float UltimoEjercicio {
		get {
			return ultimoEjercicio;
		}
		set {
			ultimoEjercicio = value;
		}
	}

	public float Fallos {
		get {
			return fallos;
		}
		set {
			fallos = value;
		}
	}

	public float Aciertos {
		get {
			return aciertos;
		}
		set {
			aciertos = value;
		}
	}

	public float EjercicioReferencia {
		get {
			return ejercicioReferencia;
		}
		set {
			ejercicioReferencia = value;
		}
	}

    public List<Atributo> Atributos {
	    get {
	        return atributos;
	    }
	    set {
	        atributos = value;
	    }
    }

	public List<Jugada> Jugadas {
		get {
			return jugadas;
		}
		set {
			jugadas = value;
		}
	}

	public int Enano {
		get {
			return enano;
		}
		set {
			enano = value;
		}
	}

	public int Padre {
		get {
			return padre;
		}
		set {
			padre = value;
		}
	}

	public string Juego {
	    get {
	        return juego;
	    }
	    set {
	        juego = value;
	    }
    }

	public string Conexion {
		get {
			return conexion;
		}
		set {
			conexion = value;
		}
	}

	public string Descripcion {
		get {
			return descripcion;
		}
		set {
			descripcion = value;
		}
	}

	public int Nivel {
		get {
			return nivel;
		}
		set {
			nivel = value;
		}
	}

	/// <summary>
	/// Builds the JSON by concatenation. The one-element array holds the opening text with the
	/// scalar fields, and then each attribute's and each play's own ToString is appended. enano and
	/// nivel are written as bare numbers and the statistics as quoted strings; padre is not written
	/// at all.
	/// </summary>
	public override string ToString(){
		string[] numbers = new string[] { 
			"{\"descripcion\":\"" 		+ descripcion + "\"" +
			",\"enano\": " 		+ this.Enano + 
			", \"juego\": \"" 	+ Juego + "\"" +
			",\"nivel\": " 		+ Nivel + 
			",\"conexion\": \"" 	+ Conexion + "\"" + 
			",\"estrellas\": \"" 	+ estrellas + "\"" +
			",\"tiempoReferencia\": \"" + tiempoReferencia + "\"" +
			",\"tiempoUsado\": \"" 	+ tiempoUsado + "\"" +
			",\"score\": \"" 		+ score + "\"" +
			",\"ultimoEjercicio\": \"" + ultimoEjercicio + "\"" +
			",\"fallos\": \"" 		+ fallos + "\"" +
			",\"aciertos\": \"" 	+ aciertos + "\"" +
			",\"ejercicioReferencia\": \"" 	+ ejercicioReferencia + "\"" +
			", \"atributos\": [" 
		};

		string rst = numbers[0];
		if (atributos != null) {
			for(int i = 0; i<atributos.Count; i++){
				rst += atributos[i].ToString();
				// The comma goes only between elements, so two plays give [a,b] and a single play
				// gives [a] with no trailing comma.
				if( i < atributos.Count - 1){
					rst += ",";
				}//end if
			}//end for
		}
		rst += "]";
		rst += ", \"jugadas\": [";
		if (jugadas != null) {
			for (int i = 0; i < jugadas.Count; i++) {
				rst += jugadas [i].ToString ();
				if (i < jugadas.Count - 1) {
					rst += ",";
				}//end if
			}//end for
		}
		rst +="]}";
		return rst;
	}//end ToString
}//end class Partida
