/*
 * Drives one answer slot behind a door. CambiarRobot replaces the visible robot with a fresh
 * instance of one of six prefabs (digital or analog, each at three heights), writes the answer on
 * it and, for analog ones, sets its clock hands. The other methods play its float, enter,
 * throw-away and door-closing clips. A click sends answerindex to the level controller only when
 * the controller allows input.
 */
using UnityEngine;

public class NuevoRobotMatematicas2 : MonoBehaviour {

	public GameObject Marker;
	public GameObject Robot;
	public int answerindex;
	public GameObject GELevel;

	public GameObject GEDoor;

	public GameObject RobotDigitalAbajo;
	public GameObject RobotDigitalMedio;
	public GameObject RobotDigitalArriba;

	public GameObject RobotAnalogicoAbajo;
	public GameObject RobotAnalogicoMedio;
	public GameObject RobotAnalogicoArriba;

	/// <summary>
	/// Current float clip name: CambiarRobot sets "Float" for digital prefabs and "FloatSuave" for
	/// analog ones, and every Stop or Play here uses it.
	/// </summary>
	private string AnimacionFlotar = "Float";

    // Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Iniciar(){
		Robot.animation.Play(AnimacionFlotar);
	}

    /// <summary>
    /// Called whenever this robot's door opens. It returns the robot to unit scale, its normal
    /// sprite and zero rotation before restarting the float clip.
    /// </summary>
    public void ResetAnimacion(){
        Robot.animation.Stop(AnimacionFlotar);
        Robot.transform.localScale = new Vector3(1,1,1);
        Robot.GetComponent<SpriteRenderer>().sprite = Robot.GetComponent<TextoMatematicas2>().SpriteNormal;
        
		Robot.transform.eulerAngles = new Vector3(0,0,0);

        Robot.animation.Play(AnimacionFlotar);
    }

	/// <summary>
	/// The old instance is destroyed before the new one is made and parented here. Analog answers
	/// both set the clock hands and appear as text.
	/// </summary>
	public void CambiarRobot (string texto, TipoRobot tipo){

		Vector3 pos = new Vector3 (0, 0, 0);
		Destroy (Robot);

		switch(tipo){
			case TipoRobot.DigitalAbajo:
			Robot = (GameObject)Instantiate(RobotDigitalAbajo,pos,Quaternion.identity);
			Robot.transform.parent = this.transform;
			AnimacionFlotar = "Float";
			break;

			case TipoRobot.DigitalCentro:
			Robot = (GameObject)Instantiate(RobotDigitalMedio,pos,Quaternion.identity);
			Robot.transform.parent = this.transform;
			AnimacionFlotar = "Float";
			break;

			case TipoRobot.DigitalArriba:
			Robot = (GameObject)Instantiate(RobotDigitalArriba,pos,Quaternion.identity);
			Robot.transform.parent = this.transform;
			AnimacionFlotar = "Float";
			break;
		
			case TipoRobot.AnalogicoAbajo:
			Robot = (GameObject)Instantiate(RobotAnalogicoAbajo,pos,Quaternion.identity);
			Robot.transform.parent = this.transform;
			AnimacionFlotar = "FloatSuave";
			SetHoraAnalogica(texto);
			break;

			case TipoRobot.AnalogicoCentro:
			Robot = (GameObject)Instantiate(RobotAnalogicoMedio,pos,Quaternion.identity);
			Robot.transform.parent = this.transform;
			AnimacionFlotar = "FloatSuave";
			SetHoraAnalogica(texto);
			break;

			case TipoRobot.AnalogicoArriba:
			Robot = (GameObject)Instantiate(RobotAnalogicoArriba,pos,Quaternion.identity);
			Robot.transform.parent = this.transform;
			AnimacionFlotar = "FloatSuave";
			SetHoraAnalogica(texto);
			break;
		}

			// Every prefab needs a TextoMatematicas2 whose Texto object carries a TextMesh.
			Marker = Robot.GetComponent<TextoMatematicas2>().Texto;
			Marker.GetComponent<TextMesh>().text = texto;
	}

	public void LanzarRobot(){
		Robot.animation.Stop(AnimacionFlotar);
		Robot.animation.Play("DesaparecerFondo");
	}

	public void DejarEntrarRobot(){
		Robot.animation.Stop(AnimacionFlotar);
        Robot.GetComponent<SpriteRenderer>().sprite = Robot.GetComponent<TextoMatematicas2>().SpriteFeliz;

		Robot.animation.Play ("EntradaRobotMates2");
	}

	/// <summary>
	/// Does nothing unless the current instance has a ClockAnalogRobotito; answer must be "H:M".
	/// </summary>
	public void SetHoraAnalogica(string answer){
		if(Robot != null && Robot.GetComponent<ClockAnalogRobotito>() != null){
			Robot.GetComponent<ClockAnalogRobotito>().UpdateClockAnalog(answer);
		}
	}

	/// <summary>
	/// StopAllCoroutines here stops only this component's coroutines, not the controller's door
	/// timers. Flagging the door closed first matches the check WaitForCloseDoor makes.
	/// </summary>
	public void CerrarPuerta(){
		StopAllCoroutines();

		GEDoor.GetComponent<StatusDoor> ().ClosedDoor = true;
		
		foreach(AnimationState animState in GEDoor.animation){
			if(animState.name.StartsWith("CloseDoor")){
				if(!GEDoor.animation.IsPlaying(animState.name)){
					GEDoor.animation.Play(animState.name);
				}
			}
		}
	}
	
	/// <summary>
	/// A click counts only when a level is linked, input is not blocked, this door is not flagged
	/// closed and the level is not waiting to finish.
	/// </summary>
	void OnMouseDown()
    {
    	if(GELevel != null && !GELevel.GetComponent<LevelAnswersControllerMatematicas2>().blockButton && !GEDoor.GetComponent<StatusDoor>().ClosedDoor && !GELevel.GetComponent<LevelAnswersControllerMatematicas2>().waitToFinish){
			GELevel.GetComponent<LevelAnswersControllerMatematicas2>().OnClickButton(gameObject,answerindex);
		}

    }	

	/// <summary>
	/// Skips destruction when there is no current instance.
	/// </summary>
	public void DestruirRobot(){
		if(Robot != null){
			Destroy(Robot);
		}
	}
}
