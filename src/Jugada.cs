using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One exercise of a session: its description, fails, time and hit; ToString writes it as the JSON
/// object Partida embeds in the metrics it sends.
/// </summary>
[System.Serializable]
public class Jugada{

	List<Atributo> atributos = new List<Atributo>();
	string descripcion;
	float fallos;
	float tiempoEjercicio;
	float acierto;

	public string Descripcion {
		get {
			return descripcion;
		}
		set {
			descripcion = value;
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

	public float TiempoEjercicio {
		get {
			return tiempoEjercicio;
		}
		set {
			tiempoEjercicio = value;
		}
	}

	public float Acierto {
		get {
			return acierto;
		}
		set {
			acierto = value;
		}
	}

	public List<Atributo> Atributos {
		get {
			return atributos;
		}
		set {
			atributos = value ?? new List<Atributo>();
		}
	}

	public override string ToString(){
		string rst = "{\"descripcion\":\"" + descripcion + "\"" +
			",\"fallos\": \"" + fallos + "\"" +
			",\"tiempoEjercicio\": \"" + tiempoEjercicio + "\"" +
			",\"acierto\": \"" + acierto + "\"" +
			", \"atributos\": [";
		for(int i = 0; i<atributos.Count; i++){
			rst += atributos[i].ToString();
			if( i < atributos.Count - 1){
				rst += ",";
			}//end if
		}//end for
		rst += "]}";
		return rst;
	}//end ToString
}//end class Jugada
