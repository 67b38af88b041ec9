/*
 * Holds a player's profile, level, metrics and achievements, and through ObjectAvatar the chosen
 * avatar's URL and id.
 */
using UnityEngine;
using System.Collections.Generic;

public class Enano : ObjectAvatar
{
	private string firstName;
	private string lastName;
	private int age;
	/// <summary>
	/// Count of unlocked avatars; Avatares takes this many leading catalogue entries and uses it as
	/// the upper bound when stepping through them.
	/// </summary>
	private int avataresDesbloqueado;
	public List<Partida> _metrics=new List<Partida>();
    public List<ObjectLogro> ListLogros = new List<ObjectLogro>();

	public override string ToString ()
	{
		// Gives the id, first name, last name and age, separated by commas.
		return id+", "+FirstName+", "+lastName+", "+age;
	}
	private int level;

	private int id;
	private int pos;
	private string username;
	private string password;
	private int rankingPosition;
	private int scoreTotal;
	private string school;

	public Enano ()
	{
	}
	
	public Enano (string f, string l, int a)
	{
		this.firstName = f;
		this.lastName = l;
		this.age = a;
	}

	public int Level {
		get {
			return level;
		}
		set {
			level = value;
		}
	}

	public string School {
		get {
			return school;
		}
		set {
			school = value;
		}
	}

	public string Password {
		get {
			return password;
		}
		set {
			password = value;
		}
	}

	public string Username {
		get {
			return username;
		}
		set {
			username = value;
		}
	}

	public int AvataresDesbloqueado {
		get {
			return avataresDesbloqueado;
		}
		set {
			avataresDesbloqueado = value;
		}
	}

		
	public int Id {
		get {
			return id;
		}
		set {
			id = value;
		}
	}
	
	public int ScoreTotal {
		get {
			return scoreTotal;
		}
		set {
			scoreTotal = value;
		}
	}
	
	public int RankingPosition {
		get {
			return rankingPosition;
		}
		set {
			rankingPosition = value;
		}
	}
	
	
	public string FirstName {
		get {
			return firstName;
		}
		set {
			firstName = value;
		}
	}
	
	public string LastName {
		get {
			return lastName;
		}
		set {
			lastName = value;
		}
	}
	
	public int Age {
		get {
			return age;
		}
		set {
			age = value;
		}
	}

	/// <summary>
	/// Advances only when the caller names the current level and that level is below 4, so 4 is the
	/// cap; PlayerController's level rises in step. With level 2, LevelUp(2) gives level 3 and
	/// returns true, and a repeated LevelUp(2) returns false.
	/// </summary>
	public bool LevelUp(int l)
	{
		if (level == l && level < 4) {
			level++;
			PlayerController.getInstance()._level=PlayerController.getInstance()._level+1;
			return true;
		} else
			return false;
	}

	public int Pos {
		get {
			return pos;
		}
		set {
			pos = value;
		}
	}
}
