/*
 * Disables the BoxCollider2D on each direct child named boxColl, then asks the linked level to run
 * MovingAllBugs.
 */
using UnityEngine;

public class RemoveColliderBulgoLengua6 : MonoBehaviour {
	public Level1Lengua6 lvl1;

	public void RemoveCollider(){

		if(this.gameObject.transform.childCount>0){
			foreach(Transform child in this.transform){
				if(child.transform.name.Equals("boxColl"))
				{
					if(child.GetComponent<BoxCollider2D>().enabled){
						child.GetComponent<BoxCollider2D>().enabled=false;
					}
				}
			}
		}
		lvl1.MovingAllBugs();
	}

}
