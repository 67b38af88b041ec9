/*
 * Moves an instantiated bar upward in equal steps toward a fixed height, easing it there each
 * frame, and owns the bar and time-bar instances it creates.
 */
using System.Collections;
using UnityEngine;

public class ProgressBarController : MonoBehaviour{

	//assigned in inspector
	public GameObject bar;
	public GameObject barTime;
	public float health;
	public bool standUp = true;
	public float healtMax = 60;
	
	private float barSpeed = 10;
	
	//local
	private Vector3 barUp;
	private Vector3 barTimeUp;
	private float distanceBar;
	private Vector3 nextPosition;
	private Vector3 nextPositionT;
	public bool move;
	private Vector3 initialPositionBar;
	public int howPosition = 9;
	private bool in_deplacement;
	
	private float startTime;
	
	public Vector3 newPosition;
	
	public float secTimer;
	
	public float timer;
	
	void Awake()
	{
		bar = (GameObject)Instantiate(bar);
		barTime = (GameObject)Instantiate(barTime);
	}
	// Use this for initialization
	void Start () 
	{
		barUp = bar.transform.position;
		barUp.y = 0.629854f;
		// barUp differs from the bar's position only in y, so distanceBar is the vertical gap
		// between the starting height and y 0.629854.
		distanceBar = Vector3.Distance(bar.transform.position,barUp);
		initialPositionBar = bar.transform.position;
	}
	
	void Update()
	{
		if(move)
		{
			float distCovered = (Time.time - startTime)*barSpeed;
			float fracJourney = distCovered/distanceBar;
			
			// Lerps from the current position with a fraction that grows over time at barSpeed, so
			// each step eases in. Movement stops only once the bar exactly reaches nextPosition.
			bar.transform.position = Vector3.Lerp(bar.transform.position,
			                                      nextPosition,
			                                      fracJourney);
			
			if(Vector3.Distance(bar.transform.position, nextPosition) <= 0)
			{
				move = false;
			}
		}
	}
	
	IEnumerator WaitForStop()
	{
		yield return new WaitForSeconds(1f);
		move = false;
		nextPosition.y += distanceBar;
	}
	
	public void Increase()
	{
		move = true;
		startTime = Time.time;
		nextPosition = bar.transform.position;
		// With howPosition at 9, nine calls cover the whole distanceBar.
		nextPosition.y += distanceBar/howPosition;
	}
	
		public void Restart()
	{
		bar.transform.position = initialPositionBar;
	}
	
	public void SelfDestroy()
	{
		Destroy(bar);
		Destroy(barTime);
		Destroy(this.gameObject);
	}
}
