using UnityEngine;

public class IniciarLevelMatematicas1 : MonoBehaviour
{
	public IniciarLevelMatematicas1 ()
	{

	}

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// Loads the scene at build index 0.
	/// </summary>
	void OnMouseDown()
	{
		Debug.Log ("comenzar");

		Application.LoadLevel (0);
	}
}
