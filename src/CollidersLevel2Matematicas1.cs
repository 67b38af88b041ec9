/*
 * Detects collisions between free balls through child trigger colliders named "ColliderBall". When
 * a free ball that is not locked hits this one, this ball's drag is cancelled and it is marked as
 * dropping, and the first level controller that is set gets BallsCrash for this ball.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CollidersLevel2Matematicas1 : MonoBehaviour
{

	public Level2ControllerMatematicas1 lvl2;
	public Level1ControllerMatematicas1 lvl1;
	public Level3NuevoControllerMatematicas1 lvl3;
	public Level3ControllerMatematicas1 lvl4;
	public Level5ControllerMatematicas1 lvl5;
	/// <summary>
	/// 1 while the parent ball is held and 0 otherwise; a held ball's collider does not trigger
	/// crashes.
	/// </summary>
	public int objmov = 0;
	/// <summary>
	/// Lets one crash through at a time for this collider; it is turned back on after 0.5 s.
	/// </summary>
	public bool cantrigger = true;

	private void OnTriggerEnter(Collider col)
	{
		if (col.name.StartsWith ("ColliderBall") && ((Component)col).GetComponent<CollidersLevel2Matematicas1>().objmov== 0 &&
		    !((Component)((Component)col).transform.parent.transform).GetComponent<BallControllerMatematicas1> ().locked && this.cantrigger) 
		{
			this.cantrigger = false;
			if (((Component)base.transform.parent.transform).GetComponent<BallControllerMatematicas1> ().dragging) 
			{
				((Component)base.transform.parent.transform).GetComponent<BallControllerMatematicas1> ().dragging = false;
		
			}
			((Component)base.transform.parent.transform).GetComponent<BallControllerMatematicas1> ().SoltandoBola = true;

			// Only one level is notified, checked in order from level 1 to level 5.
			if(this.lvl1 != null)
				lvl1.BallsCrash(((Component)base.gameObject.transform.parent).gameObject);
				else if(this.lvl2 != null)
					lvl2.BallsCrash(((Component)base.gameObject.transform.parent).gameObject);
						else if(this.lvl3 != null)
							lvl3.BallsCrash(((Component)base.gameObject.transform.parent).gameObject);
								else if(this.lvl4 != null)
									lvl4.BallsCrash(((Component)base.gameObject.transform.parent).gameObject);
										else if(this.lvl5 != null)
											lvl5.BallsCrash(((Component)base.gameObject.transform.parent).gameObject);

			// Re-enabling also resets objmov to 0.
			base.StartCoroutine(this.CanTriggerAgain(0.5f, col));
		}
	}

	private IEnumerator CanTriggerAgain(float sec, Collider col)
	{	
		yield return new WaitForSeconds(sec);
		this.cantrigger = true;
		this.objmov = 0;
	}


}
