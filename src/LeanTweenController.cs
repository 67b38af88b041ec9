using UnityEngine;

public class LeanTweenController : MonoBehaviour {
	public static GameObject geLeanTweenController;

	/// <summary>
	/// Reuses a scene object named GELeanTweenController when one exists and otherwise builds one
	/// from the prefab, so callers always get a single shared instance.
	/// </summary>
	public static LeanTweenController getInstance(){
		if(geLeanTweenController == null){
			geLeanTweenController = GameObject.Find("GELeanTweenController"); //buscar si existe
			if(geLeanTweenController == null){ //si no existe la instancia
				geLeanTweenController = Instantiate(Resources.Load("Prefabs/General/GELeanTweenController"), Vector3.zero, Quaternion.identity) as GameObject; //instanciar
				geLeanTweenController.name = "GELeanTweenController";
			}
		}
		// This is null if the prefab or scene object has no LeanTweenController component.
		return geLeanTweenController.GetComponent<LeanTweenController>();
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}

  
}
