/*
 * Holds four strings, a bool and a Unity Texture2D, each behind a get/set property that stores and
 * returns the value unchanged, with no checks.
 */
using UnityEngine;

public class ObjectLogro {

	private string juego;
	private string nombre;
	private string descripcion;
	private string logrourl;
	private bool conseguido;
	private Texture2D logroTexture2d;
	/// <summary>
	/// Sets nothing, so the strings and the texture start null and Conseguido starts false until a
	/// caller assigns them.
	/// </summary>
	public ObjectLogro(){}

	public Texture2D LogroTexture2d {
		get {
			return this.logroTexture2d;
		}
		set {
			logroTexture2d = value;
		}
	}

	public string Nombre {
		get {
			return this.nombre;
		}
		set {
			nombre = value;
		}
	}

	public string Juego {
		get {
			return this.juego;
		}
		set {
			juego = value;
		}
	}

	public string Descripcion {
		get {
			return this.descripcion;
		}
		set {
			descripcion = value;
		}
	}
	
	public string Logrourl {
		get {
			return this.logrourl;
		}
		set {
			logrourl = value;
		}
	}
	
	public bool Conseguido {
		get {
			return this.conseguido;
		}
		set {
			conseguido = value;
		}
	}
}
