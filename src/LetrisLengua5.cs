/*
 * Holds one integer group value behind the Group property.
 */
using UnityEngine;

public class LetrisLengua5 
{
	int group;
	#region get/set
	
	public int Group {
		get {
			return this.group;
		}
		set {
			group = value;
		}
	}
	#endregion
}
