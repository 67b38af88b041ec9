/*
 * On start, sets the background sprite to the list entry indexed by the selected game's background
 * setting.
 */
using UnityEngine;

public class LoadImagesBackGround : MonoBehaviour {

	public GameObject GEBackGround;

	public System.Collections.Generic.List<Sprite> imagesBackGround;

	void Start () {
		GEBackGround.GetComponent<SpriteRenderer>().sprite = imagesBackGround[GamesManager.getInstance().myGameSelect.Configimagebackgroundlevel];
	}

	void Update () {
	
	}
	
}
