using UnityEngine;

/// <summary>
/// The sky of "Bit Hello" on "BackgroundLevel": Siguiente steps it day, afternoon, night and back to
/// day; ResetTodo puts the day back when the level ends.
/// </summary>
public class BackgroundControllerIngles1 : MonoBehaviour {

	public Sprite spriteBackGroundDay;
	public Sprite spriteBackGroundAfternoon;
	public Sprite spriteBackGroundNight;

	public int momento = 0;

	public void Siguiente(){
		momento = (momento + 1) % 3;
		Mostrar();
	}

	public void ResetTodo(){
		momento = 0;
		Mostrar();
	}

	void Mostrar(){
		Sprite[] fondos = { spriteBackGroundDay, spriteBackGroundAfternoon, spriteBackGroundNight };
		GetComponent<SpriteRenderer>().sprite = fondos[momento];
	}
}
