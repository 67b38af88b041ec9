/*
 * Records a cloud's base position and two random speeds between 0 and 1 when it starts.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Menu/Hints/MovimientoIdleNubesIngles")]
public class MovimientoIdleNubesIngles1 : MonoBehaviour 
{
	
	public Vector3 PosicionInicial;
    public float VelocidadXActual;
    public float VelocidadYActual;
    public float Atenuacion;
    public float MargenMovimiento = 1f;
	
	void Start () 
    {
		PosicionInicial = transform.position;
        VelocidadXActual = Random.value;
        VelocidadYActual = Random.value;
	}
	
	/// <summary>
	/// Takes the current position as the new base position.
	/// </summary>
	public void ActualizarPosicion()
    {
		PosicionInicial = transform.position;
	}
	
	void Update () 
	{
		
	}
}
