/*
 * Turns an "H:M" answer string into rotations of two hand objects. Hours above 12 lose 12 and are
 * multiplied by 30 degrees, and minutes are multiplied by 6 degrees, both negated about Z.
 */
using UnityEngine;

public class ClockAnalogRobotito : MonoBehaviour {
	public GameObject hour;
    
    public GameObject minutes;
    
     private const float hoursToDegrees = 30.0f;
     
    private const float minutesToDegrees = 6.0f;
    
    private const float secondsToDegrees = 6.0f;

	void Start () 
	{
	}

	void Update () 
	{


	}
	
	public void UpdateClockAnalog(string answer)
	{
		string[] arrayhora= answer.Split(':');
		// Example: "15:30" gives hour 3, so -90 degrees, and minute 30, so -180 degrees.
		int horatemplate = System.Convert.ToInt32(arrayhora[0]);
    	if(horatemplate>12){
			horatemplate = horatemplate-12;
		}
		
		hour.transform.localRotation = Quaternion.Euler(0, 0, horatemplate*-hoursToDegrees);
		minutes.transform.localRotation = Quaternion.Euler(0, 0, System.Convert.ToInt32(arrayhora[1]) *-minutesToDegrees);
	}
}
