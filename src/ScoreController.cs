/*
 * Pins a score panel sprite to a chosen camera corner and writes the level, multiplier and score
 * into its text meshes, placing the panel again on every data update.
 */
using UnityEngine;

public class ScoreController : MonoBehaviour {

	public Texture2D FondoPuntuaciones;
	public Texture2D Dummi;
	
	public GameObject Nivel;
	public GameObject Multiplicador;
	public GameObject Score;
	
	public GameObject TituloPuntos;
	
	private float distance ;

	private int puntuacionesPosiciones = 0;

	// Use this for initialization
	void Start () {
		GameObject GameMenu = GameObject.Find("_MenuGames");
		
		// Depth used for viewport placement: the z gap from the camera to _MenuGames minus one, so
		// the panel sits one unit nearer the camera than the menu.
		distance = (GameMenu.transform.position - Camera.main.transform.position).z - 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void RecolocarPuntuaciones(int PuntuacionesPosiciones)
	{
		puntuacionesPosiciones = PuntuacionesPosiciones;
		// In viewport terms, 0 is top-left, 1 bottom-left, 2 top-right and 3 bottom-right. For
		// corners on the right or bottom, the position is shifted by the sprite's bounds so the
		// sprite stays inside the view. Other values store the index but leave the position
		// unchanged.
		switch(PuntuacionesPosiciones)
		{
		case 0:
			transform.position =  Camera.main.ViewportToWorldPoint(new Vector3(0.0f,1.0f,distance)) ;
			break;
		case 1:
			transform.position =  Camera.main.ViewportToWorldPoint(new Vector3(0.0f,0.0f,distance)) ;
			transform.position = new Vector3( transform.position.x, transform.position.y+gameObject.GetComponent<SpriteRenderer>().bounds.size.y, transform.position.z );	
			break;
		case 2:
			transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1.0f,1.0f,distance));
			transform.position = new Vector3(transform.position.x - gameObject.GetComponent<SpriteRenderer>().bounds.size.x , transform.position.y, transform.position.z );
			break;
		case 3	:
			transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1.0f,0.0f,distance));
			transform.position = new Vector3(transform.position.x - gameObject.GetComponent<SpriteRenderer>().bounds.size.x , transform.position.y+gameObject.GetComponent<SpriteRenderer>().bounds.size.y, transform.position.z );
			break;
		}
	
	}
	public void ActualizarDatos(int newNivel, int newMultiplicador, int newScore, bool isIngles = false)
	{
		RecolocarPuntuaciones(puntuacionesPosiciones);

		if(isIngles)
		{
			Nivel.GetComponent<TextMesh>().text = "Level "+newNivel;
			TituloPuntos.GetComponent<TextMesh>().text = "Points";
		}
		else
		{
			Nivel.GetComponent<TextMesh>().text = "Nivel "+newNivel;
			TituloPuntos.GetComponent<TextMesh>().text = "Puntos";
		}
		
		Multiplicador.GetComponent<TextMesh>().text = "x"+newMultiplicador;



		// Scores of four or more characters, such as 1000 or -100, switch to font size 54; nothing
		// here sets the size back for shorter scores.
		if(newScore.ToString().Length > 3)
		{
			Score.GetComponent<TextMesh>().fontSize = 54;
		}
		Score.GetComponent<TextMesh>().text = newScore.ToString();
	}
}
