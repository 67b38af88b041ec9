/*
 * Shows an answer balloon that opens 0.6 seconds after Abrir and then starts an idle animation.
 * While open, a click stops the audio and passes this object and answerindex to one of two level
 * controllers. Closing plays its animation either at once or after a random delay.
 */
using UnityEngine;
using System.Collections;

public class AnswerControllerIngles1 : MonoBehaviour {
	public int answerindex;
	public GameObject GELevel;
	public bool LevelSecuencialController;
	public  bool isAbierto;
    public AudioManager AudioManager;
	// Use this for initialization
	void Start (){
      AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
	}
	void OnMouseDown() {
        // Clicks are ignored until MostrarDentroDe sets isAbierto, and again once Cerrar clears
        // it.
        if (isAbierto) { 

		Camera.main.GetComponent<AudiosInglesController>().Parar();
			if(LevelSecuencialController){
				GELevel.GetComponent<LevelSecuencialControllerIngles1>().OnClickButton(gameObject,answerindex);
			}else if(!GELevel.GetComponent<LevelAnswersControllerIngles1>().blockButton){
				GELevel.GetComponent<LevelAnswersControllerIngles1>().OnClickButton(gameObject,answerindex);

			}
        }
	}

    public void Cerrar(bool instantaneo = false) {
        if (isAbierto)
        {
            // Clearing this first also stops a pending AnimarIdle from playing the idle animation
            // if Cerrar comes within 0.75 seconds of opening.
            isAbierto = false;

            if (instantaneo)
            {
                animation.Stop();
                animation.Play("CerrarGloboDespiece");
            }
            else
            {
                // Random.value gives a delay from 0 to 1 second.
                StartCoroutine(CerrarDentroDe(Random.value));
            }

        }
	}

	IEnumerator CerrarDentroDe(float sec) {
		yield return new WaitForSeconds(sec);
		animation.Stop();
		animation.Play("CerrarGloboDespiece");
        AudioManager.PlayFX("DesaparicionNube");  
	}

	public void Abrir() {
		StartCoroutine(MostrarDentroDe(0.6f));
	}		

	IEnumerator MostrarDentroDe(float sec) {
		yield return new WaitForSeconds(sec);
		animation.Play("AbrirGloboDespiece");
        AudioManager.PlayFX("AparicionNube");
        isAbierto = true;
        StartCoroutine(AnimarIdle());
	}

    IEnumerator AnimarIdle()
    {
        yield return new WaitForSeconds(0.75f);
        if (isAbierto)
            animation.Play("GloboIdle");
    }

   


}
