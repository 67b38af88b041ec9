/*
 * Steers the ship toward the held pointer's x. Each frame it pushes the Rigidbody2D by Aceleration
 * while horizontal speed is under MaxVelocity, tilts the ship up to 10 degrees with speed, and
 * lights one motor. Inside the dead zone, with no press, or while the level waits or blockMove is
 * set, both motors and the propulsion sound are turned off.
 */
using UnityEngine;

public class ClickShipMoveControllerMatematicas5 : MonoBehaviour {

	public float MaxVelocity;
	public float Aceleration;
	public float DeadZoneWidth;
	
	private float TargetPositionX;
	private float Distance;
	
	public GameObject MotorIzq;
	public GameObject MotorDer;

	private LevelControllerMatematicas5 lvl;

	void Start () 
	{
		// The camera-to-ship z gap, passed to ScreenToWorldPoint so the pointer maps onto the
		// ship's depth.
		Distance= (transform.position - Camera.main.transform.position).z;
		lvl = GameObject.Find ("Level").GetComponent<LevelControllerMatematicas5> ();
		DesactivarMotores ();
	}
	
	void Update () 
	{
		// While the level is waiting to finish or the ship is held (blockMove), input is ignored
		// and the motors stay off.
		if (!lvl.waitToFinish && !GetComponent<ShipControllerMatematicas5>().blockMove) {
			if(Input.GetMouseButton (0)){
				
				TargetPositionX = Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x,0f,Distance)).x;
				// Example with DeadZoneWidth 0.5 and the ship at x 2: a target of 1.6 lies in the
				// dead zone and stops the motors, while 1.2 pushes left.
				if(TargetPositionX < transform.position.x)
				{
					if(TargetPositionX < transform.position.x - DeadZoneWidth)
					{
						if(Mathf.Abs (GetComponent<Rigidbody2D>().velocity.x) < MaxVelocity)
						{
							GetComponent<Rigidbody2D>().AddForce(new Vector2(-Aceleration,0f));
							ActivarMotor (true);
						}
						// Tilt fraction is |vx| / MaxVelocity, clamped by Lerp; vx -2.5 with
						// MaxVelocity 5 gives 5 degrees.
						transform.rotation = Quaternion.Lerp (Quaternion.Euler(0f,0f,0f),Quaternion.Euler(0f,0f,10f),Mathf.Abs(GetComponent<Rigidbody2D>().velocity.x)/MaxVelocity);
					}
					else
					{
						DesactivarMotores ();
					}
				}
				else if(TargetPositionX > transform.position.x + DeadZoneWidth)
				{
					if(Mathf.Abs (GetComponent<Rigidbody2D>().velocity.x) < MaxVelocity)
					{
						GetComponent<Rigidbody2D>().AddForce(new Vector2(Aceleration,0f));
						ActivarMotor (false);
					}
					transform.rotation = Quaternion.Lerp (Quaternion.Euler(0f,0f,0f),Quaternion.Euler(0f,0f,-10f),Mathf.Abs(GetComponent<Rigidbody2D>().velocity.x)/MaxVelocity);
				}
				else 
				{
					DesactivarMotores ();
				}
			}
			else {
				DesactivarMotores ();
			}
		}
		else
		{
			DesactivarMotores ();
		}
	}

	/// <summary>
	/// Moving left lights MotorDer and moving right lights MotorIzq; the other motor is always
	/// switched off.
	/// </summary>
	private void ActivarMotor (bool Left)
	{
		if (Left) 
		{
			MotorIzq.GetComponent<MotorControllerMatematicas5>().Desactivar();
			MotorDer.GetComponent<MotorControllerMatematicas5>().Activar();
		}
		else
		{
			MotorDer.GetComponent<MotorControllerMatematicas5>().Desactivar();
			MotorIzq.GetComponent<MotorControllerMatematicas5>().Activar();
		}

		lvl.AudioManager.SetToggle ("Propulsion", true);
	}

	private void DesactivarMotores ()
	{
		MotorDer.GetComponent<MotorControllerMatematicas5>().Desactivar();
		MotorIzq.GetComponent<MotorControllerMatematicas5>().Desactivar();
		// Both Lerp ends are the identity rotation, so this sets the ship upright whatever its
		// speed.
		transform.rotation = Quaternion.Lerp (Quaternion.Euler(0f,0f,0f),Quaternion.Euler(0f,0f,0f),Mathf.Abs(GetComponent<Rigidbody2D>().velocity.x)/MaxVelocity);
		lvl.AudioManager.SetToggle ("Propulsion", false);
	}
}
