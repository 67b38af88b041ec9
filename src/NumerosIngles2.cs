using UnityEngine;

/// <summary>
/// The number character of level 3 of game 2 ("GENumber"): its eyes go where the number shown has
/// room for them, and when it lands from its entering jump (an event of that clip, Rebote) the level
/// it works for plays the jump sound.
/// </summary>
public class NumerosIngles2 : MonoBehaviour {

	public GameObject Ojos;
	// Local position of the eyes on each number, ONE to TEN.
	public Vector3[] PosicionOjosNumeros;

	private GameObject GELevel;
	private int Logica;

	public void SetLogica(GameObject level, int logica){
		GELevel = level;
		Logica = logica;
	}

	public void RecolocarOjos(int numero, TipoObjeto tipo){
		if(tipo == TipoObjeto.Numero){
			Ojos.transform.localPosition = PosicionOjosNumeros[numero - 1];
		}
	}

	public void Rebote(){
		if(GELevel != null && Logica == 3){
			GELevel.GetComponent<LevelAnswersControllerIngles2Lv3>().PlayReboteSound();
		}
	}
}
