using UnityEngine;

/// <summary>
/// A named value of a play or of a session; ToString writes it as the JSON object Partida embeds.
/// </summary>
[System.Serializable]
public class Atributo{

	string nombre;
	float valor;

	public string Nombre {
		get {
			return nombre;
		}
		set {
			nombre = value;
		}
	}

	public float Valor {
		get {
			return valor;
		}
		set {
			valor = value;
		}
	}

	public override string ToString(){
		return "{\"nombre\":\"" + nombre + "\",\"valor\": \"" + valor + "\"}";
	}//end ToString
}//end class Atributo
