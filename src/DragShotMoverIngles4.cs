using UnityEngine;
using System.Collections;

// Player script that aims and shoots from the hen.

[RequireComponent(typeof (Rigidbody2D))] 
[RequireComponent(typeof (Collider2D))] 
public class DragShotMoverIngles4 : MonoBehaviour {

	public GameObject GEBullet;
	public GameObject GECanon;
	
	public LevelControllerIngles4 levelControllerIngles4;
	public GameObject GEPen;

	public GameObject GEArrow;

	// Public member variables.
	public enum SnapDir {toward,away} 

	// Magnitude (power) settings
	public float magBase = 2;
	public float magMultiplier = 5;
	public Vector3 dragPlaneNormal = Vector3.up;
	public SnapDir snapDirection = SnapDir.away;
	public ForceMode forceTypeToApply = ForceMode.VelocityChange;

	// Other settings
	public bool overrideVelocity = true;
	public bool pauseOnDrag = true;

	// Colors to show different drag power
	public Color noForceColor = Color.yellow;
	public Color maxForceColor = Color.red;
	
	// Private variables.

	private bool canShoot = true;

	private bool fart;
	
	// Vector3 to hold our 2D force
	private Vector3 forceVector; 
	
	// We also store our max and current launch percentage 
	private float magPercent;
	
	// A bool to tell us if we are dragging the object
	private bool mouseDragging;
	
	// Drag information
	private Vector3 mousePos3D; 
	private float dragDistance;
	private Plane dragPlane; // Plane we'll do our dragging on
	private Ray mouseRay; // A ray used when unprojecting our mouse position

	private float xDeg;
	private float yDeg;
	
	private  GameObject dragZone;

	void Start() {
		GEArrow.SetActive(false);
		dragPlane = new Plane (dragPlaneNormal, transform.position);
	}
	
	
	void Update(){

	}

	// This function is called automatically when the user holds 
	// the mouse button down over this gameObject's collider
	void OnMouseDown () {

		if(!levelControllerIngles4.waitToFinish) {

			mouseDragging = true;
			
			// Pause the game if requested
			if (pauseOnDrag){
				
				// Time.timeScale stays at zero until OnMouseUp; WaitForSeconds coroutines,
				// including the shot cooldown, do not advance while it is zero.
				Time.timeScale = 0f;}
			
			// Update the initial plane if the player has moved the ball, or if they accidentally picked the wrong ball and want to switch
			dragPlane = new Plane(dragPlaneNormal, transform.position);

			//Active flecha
			if((levelControllerIngles4.GetAnwerIndex() != -1) && canShoot) {

				if(GEArrow != null)
				{
					GEArrow.SetActive(true);
				}
				
			}
			
		}
		
		
	}
	
	// While we are dragging (i.e. the mouse button is down)
	void OnMouseDrag () {
		
		Color forceColorToShow = noForceColor;
		
		// Safety check 
		if (dragPlane.GetDistanceToPoint (transform.position) != 0){

			// The hen may have moved since the press, so the plane is rebuilt through its current
			// position before the ray is cast.
			dragPlane = new Plane(dragPlaneNormal, transform.position);}
		
		// Actually do the dragging bit:
		mouseRay = Camera.main.ScreenPointToRay (Input.mousePosition);
		// Raycast gives the distance along the mouse ray to the drag plane; if the ray misses the
		// plane, nothing below runs and the previous force is kept.
		float dist = 0;
		if (dragPlane.Raycast(mouseRay, out dist)) {
			
			// Record where the mouse is
			mousePos3D = mouseRay.GetPoint(dist);
			
			// Calculate force vector:
			dragDistance = Mathf.Clamp ((mousePos3D - transform.position).magnitude, 0, magBase);
			
			// If the mouse position is close to this object, don't apply any force
			if (dragDistance*magMultiplier < 1) {
				
				dragDistance = 0;
			}

			// Calculate the 3D force to be applied (this won't be visible in 2D)
			forceVector = mousePos3D - transform.position; // Calculate force angle
			forceVector.Normalize();
			// The drag length is clamped to magBase before scaling, so the force magnitude is 0 or
			// between 1 and magBase*magMultiplier; with the defaults that is 1 to 10.
			forceVector *= dragDistance*magMultiplier; // Apply magnitude
			
			//anim when shooting
			if(forceVector.x > 0 && forceVector.y < -8 && forceVector.x < 40 && forceVector.y < -8)
			{
				// When this is set, the next mouse release only plays the squash tween and
				// unpauses, so no bullet is fired on that release.
				fart = true;
			}
			
			// Work out the current percentage of our max magnitude that we are applying
			magPercent = (dragDistance * magMultiplier) / (magBase * magMultiplier);
			
			// Set the color of the ball based on the current force
			forceColorToShow = noForceColor * (1f - magPercent) + maxForceColor * magPercent;
			
			
			// Draw our debug line (this can only be seen in the editor)
			if(SystemConfig.getInstance().ModeDebug){
				Debug.DrawRay(transform.position, forceVector / magMultiplier, forceColorToShow);
			}
			
			// Look at the thing we were dragged to, i.e. rotate the player to face the drag direction
			transform.LookAt(mousePos3D);
			
			// Fix it facing back the wrong way when you move
			// the mouse directly above the player
			transform.rotation = Quaternion.Euler(new Vector3(0, 0, transform.rotation.eulerAngles.x));


		}
		
	}

	// Called automatically when the user releases the mouse over this collider
	void OnMouseUp () {
		
		if(fart)
		{
			fart = false;
			if (pauseOnDrag) Time.timeScale = 1f;
			if(GEArrow != null) GEArrow.SetActive(false);
			
			// The two ping-pong tweens run one after the other, each 0.05 s out and back, which
			// gives a quick squash and stretch of the hen's X scale.
			LeanTween.scaleX(gameObject, 0.1330011f, 0.05f).setLoopPingPong().setRepeat(1);
			LeanTween.scaleX(gameObject, 0.1569375f, 0.05f).setLoopPingPong().setDelay(0.05f).setRepeat(1);
		}
		else
		{
			
			// We are done dragging (the mouse button has been released)
			mouseDragging = false;
			
			// The player does not need its current velocity any more, so kill it.
			if (overrideVelocity){ 
				// This pushes against the current velocity; with a unit mass it cancels roughly
				// one second of that velocity rather than stopping the body at once.
				GetComponent<Rigidbody2D>().AddForce(-GetComponent<Rigidbody2D>().velocity);
			}
			
			//Disable arrow
			if(GEArrow != null)
			{
				GEArrow.SetActive(false);
			}

			// Work out if we want to push away or towards the drag direction (we might want to pull something towards us!)
			int snapDirectionCalc = 1;
			if (snapDirection == SnapDir.away){ 
				// With away, the bullet is pushed opposite the drag, so pulling back from the hen
				// fires forward.
				snapDirectionCalc = -1;
			}
			
			if((levelControllerIngles4.GetAnwerIndex() != -1) )
			{
				if(canShoot)
				{
					// This stays false until WaitForStartShoot finishes, so only one bullet is
					// fired per 0.5 seconds of scaled time.
					canShoot = false;
					
					levelControllerIngles4.AudioShootHen();
					
					//anim when shooting
					LeanTween.scaleX(gameObject, 0.1330011f, 0.05f).setLoopPingPong().setRepeat(1);
					LeanTween.scaleX(gameObject, 0.1569375f, 0.05f).setLoopPingPong().setDelay(0.05f).setRepeat(1);
					
					//Instance flashpen
					GameObject CopyGEPen = Instantiate(GEPen, GECanon.transform.position, Quaternion.identity) as GameObject;
					
					//Pelota
					GameObject copy = Instantiate(GEBullet, GECanon.transform.position, Quaternion.identity) as GameObject;
					// The clone keeps the prefab's name, dropping Unity's "(Clone)" suffix, so any
					// lookup by name still matches.
					copy.name = GEBullet.name;
					copy.GetComponent<Rigidbody2D>().AddForce(snapDirectionCalc * forceVector);
					StartCoroutine(WaitForStartShoot(0.5f));
				}
			}
			else
			{
				// A -1 answer index means there is nothing to shoot at, so the level controller is
				// told instead of a bullet being fired.
				levelControllerIngles4.NoHayHuevos(this.gameObject);
			}

			// Don't forget to unpause the game if needed
			if (pauseOnDrag){
				
				Time.timeScale = 1f;}
			
			
		}
		
	}

	IEnumerator WaitForStartShoot(float sec) {
		yield return new WaitForSeconds(sec);
		canShoot = true;
	}

	
	// Draw a force read-out while dragging in debug mode
	void OnGUI () {
		
		if (SystemConfig.getInstance().ModeDebug){
			if (mouseDragging){
				
				// Make the point on screen to draw our GUI box at
				Vector2 mousePosGUI = GUIUtility.ScreenToGUIPoint(Input.mousePosition);
				
				// Draw a force read-out at the point the mouse is at
				GUI.Box(new Rect (mousePosGUI.x - 30, Screen.height - mousePosGUI.y + 15, 100, 20), "force: " + Mathf.Round(forceVector.magnitude));
			}
		}	
	}
	
}
