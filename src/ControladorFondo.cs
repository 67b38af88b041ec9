/*
 * Swaps scene sprites to match a level. GameController.ActiveLevel passes in the loaded scene name
 * and the level index, and the index picks entries from the sprite arrays filled in the Inspector.
 */
using UnityEngine;
using System;
public class ControladorFondo : MonoBehaviour {

	[Serializable]
	public class Matematicas2InicioSetup
	{
		public Sprite[] Fondos;
		public Sprite[] Puertas;
	}

	[Serializable]
	public class Ingles2InicioSetup
	{
		public Sprite[] Fondos;
	}

	public Matematicas2InicioSetup Matematicas2;
	public Ingles2InicioSetup Ingles2;


	/// <summary>
	/// Level -1 leaves everything unchanged. In SceneMatematicas2 with Level 2, BackgroundLevel
	/// gets Fondos[2] and Door1 to Door3 get Puertas[2]. Objects that are not found are skipped,
	/// and other scene names do nothing.
	/// </summary>
	public void PrepararFondo(string NombreEscena, int Level)
	{
		switch (NombreEscena) {
			case "SceneMatematicas2":
				if(Level!=-1)
				{
			        GameObject back=GameObject.Find("BackgroundLevel");
					if(back!=null)
					back.GetComponent<SpriteRenderer>().sprite=this.Matematicas2.Fondos[Level];

				    GameObject[] doors= {GameObject.Find("Door1"),GameObject.Find("Door2"), GameObject.Find("Door3")};

					if(doors!=null)
					{
						foreach(GameObject d in doors)
						{
							if(d!=null)
							d.GetComponent<SpriteRenderer> ().sprite=Matematicas2.Puertas[Level];
						}

					}




				}
			break;
			case "SceneIngles2":
			if(Level!=-1)
			{
			    GameObject back=GameObject.Find("BackgroundLevel");
				if(back!=null)
				back.GetComponent<SpriteRenderer>().sprite=this.Ingles2.Fondos[Level];

			}
			break;
	        default:
				break;
		}
	}


}
