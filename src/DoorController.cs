/*
 * Shows the door sprite for the subject selected in GamesManager, at Start and again whenever
 * RefreshDoorGraphic is called; a subject other than the three handled leaves the current sprite
 * in place.
 */
using UnityEngine;

public class DoorController : MonoBehaviour {
	public Sprite DoorIngles;
	public Sprite DoorLengua;
	public Sprite DoorMates;
	// Use this for initialization
	void Start () {
		switch (GamesManager.getInstance().SubjectSelect) {
		case (int)GamesManager.Asignaturas.Matematicas:
			gameObject.GetComponent<SpriteRenderer>().sprite = DoorMates;
			break;
		case (int)GamesManager.Asignaturas.Ingles:
			gameObject.GetComponent<SpriteRenderer>().sprite = DoorIngles;
			break;
		case (int)GamesManager.Asignaturas.Lengua:
			gameObject.GetComponent<SpriteRenderer>().sprite = DoorLengua;
			break;
		}
	}
	
	/// <summary>
	/// Used when the selected subject changes after Start; the switch matches the one in Start.
	/// </summary>
	public void RefreshDoorGraphic()
	{
		switch (GamesManager.getInstance().SubjectSelect) {
		case (int)GamesManager.Asignaturas.Matematicas:
			gameObject.GetComponent<SpriteRenderer>().sprite = DoorMates;
			break;
		case (int)GamesManager.Asignaturas.Ingles:
			gameObject.GetComponent<SpriteRenderer>().sprite = DoorIngles;
			break;
		case (int)GamesManager.Asignaturas.Lengua:
			gameObject.GetComponent<SpriteRenderer>().sprite = DoorLengua;
			break;
		}
	}

		// Update is called once per frame
		void Update () {
	
		}
}
