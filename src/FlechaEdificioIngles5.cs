using UnityEngine;

/// <summary>
/// The arrow and the name over the building the robot faces (the FlechaEdificio prefab).
/// </summary>
public class FlechaEdificioIngles5 : MonoBehaviour
{
	public GameObject flecha;
	public TextMesh nombreEdificio;

	/// <summary>
	/// Stands offset above the building and shows its name; an empty name hides the arrow and the name.
	/// </summary>
	public void Reset (Vector3 edificio, Vector3 offset, string nombre)
	{
		bool mostrar = nombre != string.Empty;
		transform.position = edificio + offset;
		nombreEdificio.text = nombre;
		flecha.renderer.enabled = mostrar;
		nombreEdificio.renderer.enabled = mostrar;
	}
}
