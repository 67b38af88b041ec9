/*
 * Pairs an avatar's id with its image path and an optional loaded texture; Avatares builds the
 * path as prefix plus id.
 */
using UnityEngine;

public class ObjectAvatar
{
	private string avatarURL;
	
	public string Avatarurl {
		get {
			return avatarURL;
		}
		set {
			avatarURL = value;
		}
	}

	private string avatarid;
	
	public string Avatarid {
		get {
			return avatarid;
		}
		set {
			avatarid = value;
		}
	}
	
	private Texture2D avatarTexture;
	
	public Texture2D AvatarTexture {
		get {
			return avatarTexture;
		}
		set {
			avatarTexture = value;
		}
	}
}
