using UnityEngine;

//clase incluida en el circulo con distintos formatos
//de plantallas que aparece en el nivel 5 bonus
public class LinksMatematicas1 : MonoBehaviour {
	//objeto GO cuya text mesh mas tarde se asigna
	//para decirle al usuario lo que debe realizar en el nivel 5
	public GameObject valueLevel;
	//podemos revisar que las plataformas sean dos en las de formato 3 y 4
	public GameObject[] baskets;
	
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
