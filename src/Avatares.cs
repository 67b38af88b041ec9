/*
 * Keeps the catalogue of avatar images and tracks which unlocked one is selected. The first
 * getInstance call creates the shared object and fills the static catalogue with twelve entries.
 * GetListAvataresUnlock copies the leading entries, as many as the current player has unlocked,
 * into ListAvataresUnlock. The previous, next and GetIndexActualAvatarUser methods move
 * indexAvatarEnanoActual and ObjectAvatarChoose within that list, so it must be built before they
 * are called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Avatares
{
	
	private static Avatares instance;
	private int indexAvatarEnanoActual;
	
	public List<ObjectAvatar> ListAvataresUnlock=new List<ObjectAvatar> ();
	private static string prefix="uploads/avatares/";
	/// <summary>
	/// Static, so it outlives the instance; it is filled only from getInstance, once, when no
	/// instance exists yet.
	/// </summary>
	public static List<ObjectAvatar> ListAvataresAll = new List<ObjectAvatar> ();
	private ObjectAvatar objectAvatarChoose;
	
	public Avatares ()
	{
	}
	
	public static Avatares getInstance ()
	{
		if (instance == null) {
			instance = new Avatares ();
			LoadListAvatares ();
		}
		return instance;
	}

	/// <summary>
	/// Each URL is prefix plus id, so id "3" gives "uploads/avatares/3"; the list is in id order,
	/// which the unlock count relies on.
	/// </summary>
	private static void LoadListAvatares()
	{
		
		ObjectAvatar o = new ObjectAvatar ();
		o.Avatarid = "1";
		o.Avatarurl = prefix+o.Avatarid;
		ListAvataresAll.Add (o);
		
		o = new ObjectAvatar ();
		o.Avatarid = "2";
		o.Avatarurl = prefix+o.Avatarid;
		ListAvataresAll.Add (o);
		
		o = new ObjectAvatar ();
		o.Avatarid = "3";
		o.Avatarurl = prefix+o.Avatarid;
		ListAvataresAll.Add (o);
		
		o = new ObjectAvatar ();
		o.Avatarid = "4";
		o.Avatarurl = prefix+o.Avatarid;
		ListAvataresAll.Add (o);
		
		o = new ObjectAvatar ();
		o.Avatarid = "5";
		o.Avatarurl = prefix+o.Avatarid;
		ListAvataresAll.Add (o);
		
		o = new ObjectAvatar ();
		o.Avatarid = "6";
		o.Avatarurl = prefix+o.Avatarid;
		ListAvataresAll.Add (o);
		
		o = new ObjectAvatar ();
		o.Avatarid = "7";
		o.Avatarurl = prefix+o.Avatarid;
		ListAvataresAll.Add (o);
		
		o = new ObjectAvatar ();
		o.Avatarid = "8";
		o.Avatarurl = prefix+o.Avatarid;
		ListAvataresAll.Add (o);

		o = new ObjectAvatar ();
		o.Avatarid = "9";
		o.Avatarurl = prefix+o.Avatarid;
		ListAvataresAll.Add (o);
		
		o = new ObjectAvatar ();
		o.Avatarid = "10";
		o.Avatarurl = prefix+o.Avatarid;
		ListAvataresAll.Add (o);

		o = new ObjectAvatar ();
		o.Avatarid = "11";
		o.Avatarurl = prefix+o.Avatarid;
		ListAvataresAll.Add (o);

		o = new ObjectAvatar ();
		o.Avatarid = "12";
		o.Avatarurl = prefix+o.Avatarid;
		ListAvataresAll.Add (o);
	}
	
	public ObjectAvatar ObjectAvatarChoose {
		get {
			return objectAvatarChoose;
		}
		set {
			objectAvatarChoose = value;
		}
	}

	
	public int IndexAvatarEnanoActual {
		get {
			return indexAvatarEnanoActual;
		}
		set {
			indexAvatarEnanoActual = value;
		}
	}
	
	/// <summary>
	/// Replaces the list rather than appending, so calling again after the unlock count changes
	/// gives a fresh list: with 3 unlocked it holds ids 1 to 3.
	/// </summary>
	public void GetListAvataresUnlock ()
	{	
		this.ListAvataresUnlock = new List<ObjectAvatar> ();
		for (int i=0; i<ListAvataresAll.Count; i++) {
			if (i < PlayerController.getInstance()._enanoActual.AvataresDesbloqueado) {
					this.ListAvataresUnlock.Add(ListAvataresAll[i]);
			}
		}
	}
	
	public ObjectAvatar GetSelectAvataresUnlockPrevious ()
	{
		// Already at the first avatar: returns null and leaves the index and the choice unchanged.
		if (this.indexAvatarEnanoActual == 0)
			return null;
		this.indexAvatarEnanoActual--;
		// If no unlocked entry sits at the new index, for example because the unlocked list was
		// never built, this empty avatar is what gets returned and stored.
		ObjectAvatar Avatares = new ObjectAvatar ();
		for (int i=0; i<ListAvataresUnlock.Count; i++) {
			if (i < PlayerController.getInstance()._enanoActual.AvataresDesbloqueado) {
				if (indexAvatarEnanoActual == i) {
					Avatares = ListAvataresUnlock [i];
					break;
				}
			}
		}
		this.ObjectAvatarChoose = Avatares;
		return Avatares;
	}
	
	public ObjectAvatar GetSelectAvataresUnlockNext ()
	{
		Debug.Log(" "+PlayerController.getInstance()._enanoActual.AvataresDesbloqueado+" "+this.indexAvatarEnanoActual);
		// Stops at the last unlocked slot: with 3 unlocked and index 2, returns null without
		// moving the index.
		if ((this.indexAvatarEnanoActual + 1) == PlayerController.getInstance()._enanoActual.AvataresDesbloqueado)
			return null;
		this.indexAvatarEnanoActual++;
		ObjectAvatar Avatares = new ObjectAvatar ();
		for (int i=0; i<ListAvataresUnlock.Count; i++) {
			if (i < PlayerController.getInstance()._enanoActual.AvataresDesbloqueado) {
				if (indexAvatarEnanoActual == i) {
					Avatares = ListAvataresUnlock [i];
					break;
				}
			}
		}
		this.ObjectAvatarChoose = Avatares;
		return Avatares;
	}
	
	public void GetIndexActualAvatarUser (Enano enanoActual)
	{
		for (int i=0; i<ListAvataresUnlock.Count; i++) {
			// When no URL matches, the index and the choice keep their previous values.
			if (ListAvataresUnlock [i].Avatarurl.Equals (enanoActual.Avatarurl)) {
				indexAvatarEnanoActual = i;
				ObjectAvatarChoose = ListAvataresUnlock [i];
				break;
			}
		}
	}
}
