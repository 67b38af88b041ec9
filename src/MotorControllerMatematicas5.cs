using UnityEngine;

/// <summary>
/// An engine flame of the ship (MotorIzq, MotorDer): shown while the ship is pushed that way.
/// </summary>
public class MotorControllerMatematicas5 : MonoBehaviour {

	public void Activar () {
		renderer.enabled = true;
	}

	public void Desactivar () {
		renderer.enabled = false;
	}
}
