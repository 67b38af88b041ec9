/*
 * Drives the player character. While the linked level is not waiting to finish, Update turns
 * touch, accelerometer, on-screen pads, mouse and keyboard axes into a jump flag and a horizontal
 * direction h of -1, 0 or 1, and FixedUpdate turns these into forces. Held touches and the mouse
 * also push the player towards a screen point. Caught bubbles go to the level through GetWord.
 * When the level calls FailMove on a wrong catch, it sets falling and blocks movement for two
 * seconds through the WaitForMove coroutine.
 */
using UnityEngine;
using System.Collections;

public class PlayerControlLengua1 : MonoBehaviour
{
    [HideInInspector]
    public bool jump;				// Condition for whether the player should jump.
    public AudioClip[] jumpClips;
    Transform groundCheck;
    bool grounded;
    public bool falling = false;
    public JoystickLengua1 touchpad;
    public JoystickLengua1 touchPadDer;
    public JoystickLengua1 touchPadIzq;
    public bool joystickActivated = false;
    public GameObject level;
    public float h;
    public AudioManager AudioManager;
    /// <summary>
    /// Update and GetWord check lvl1 to lvl4 in that order, and only the first non-null one decides
    /// whether input is read.
    /// </summary>
    public Level1ControllerLengua1 lvl1;
    public Level2ControllerLengua1 lvl2;
    public Level3ControllerLengua1 lvl3;
    public Level4ControllerLengua1 lvl4;
    GameObject Cuerpo;
    public Sprite caraTriste;
    public Sprite caraFlipe;
    public Sprite caraNormal;
    public GameObject Particulas;
    public GameObject Explosion;
    public MenuGames Menu;

    /// <summary>
    /// Screen-space point the player is pushed towards; Umbral is the per-axis world distance from
    /// it inside which the push is braked.
    /// </summary>
    public Vector2 PuntoObjetivo;
    public Vector2 Umbral;

    // Flag de control de flip
    [HideInInspector]
    public bool facingRight = true;

    // Velocidad de impulso
    public float moveForce = 365f; // 365
    // Maxima velocidad de movimiento lateral
    public float maxSpeed = 5f; // 5
    // Fuerza del impulso
    public float jumpForce = 1000f; // 1000
    // Flag de desactivacion de control
    private bool canMove = true;

    // Control de la sensibilidad del acelerometro
    public float AccelerometerDeadZone = 0.1f;

    // Flag que controla la activacion del movimiento por acelerometro
    public bool controlAccelerometerActive = true;

	// Use this for initialization
	void Awake()
    {
        // Busca el objeto hijo para el control de caida
        groundCheck = transform.Find("groundCheck");
        Cuerpo = GameObject.Find("Body");

        touchPadDer.gameObject.transform.position = new Vector3(0.02f, -0.03f, 0);
        touchPadIzq.gameObject.transform.position = new Vector3(0.02f, -0.03f, 0);
        PuntoObjetivo = Camera.main.WorldToScreenPoint(transform.position);

        AudioManager = GameObject.Find("_AudioManager").GetComponent<AudioManager>();
        Menu = GameObject.Find("_MenuGames").GetComponent<MenuGames>();
    }

	// Update is called once per frame
	void Update()
    {
        if (lvl1 != null)
        {
            if (!lvl1.waitToFinish)
            {
                Next();
            }
        }
        else if (lvl2 != null)
        {
            if (!lvl2.waitToFinish)
            {
                Next();
            }
        }
        else if (lvl3 != null)
        {
            if (!lvl3.waitToFinish)
            {
                Next();
            }
        }
        else if (lvl4 != null)
        {
            if (!lvl4.waitToFinish)
            {
                Next();
            }
        }
    }
    void Next()
    {
        // grounded is true when the line from the player to the groundCheck child crosses the
        // Ground layer; FixedUpdate then adds an extra push.
        grounded = Physics2D.Linecast(transform.position, groundCheck.position, 1 << LayerMask.NameToLayer("Ground"));

        bool Flipe = Physics2D.Linecast(transform.position, groundCheck.position, 1 << LayerMask.NameToLayer("Enemy"));

        if (canMove && !falling)
        {
            bool toco = false;
            // In accelerometer mode any touch anywhere counts as thrust; otherwise only a finger
            // on the touchpad does.
            if (Menu.controlAccelerometerActive)
            {
                if (Input.touches.Length >= 1)
                {
                    toco = true;
                }
            }
            else if (touchpad.isFingerDown) // Si hay alguien tocando el touchpad.
            {
                toco = true;
            }
            if (toco == true || Input.GetAxis("Jump") > 0)
            {
                jump = true;
                Cuerpo.GetComponent<SpriteRenderer>().sprite = caraNormal;
                AudioManager.SetToggle("Propulsar", true);
            }
            else
            {
                jump = false;
                AudioManager.SetToggle("Propulsar", false);
            }
            float TAmbioh = 0f;
            if (Menu.controlAccelerometerActive)
            {
                // Tilt inside the dead zone gives no movement: with the default 0.1, x = 0.05
                // gives 0 and x = 0.3 gives 1.
                if (Input.acceleration.x > AccelerometerDeadZone)
                {
                    TAmbioh = 1f;
                }
                else if (Input.acceleration.x < -AccelerometerDeadZone)
                {
                    TAmbioh = -1f;
                }
            }
            else if (touchPadDer.tapCount >= 1)
            {
                TAmbioh = 1f;
            }
            else if (touchPadIzq.tapCount >= 1)
            {
                TAmbioh = -1f;
            }

            // The keyboard or gamepad axis can also set h, and a rightward input from either
            // source wins over a leftward one.
            if (TAmbioh > 0 || Input.GetAxis("Horizontal") > 0)
            {
                h = 1;
            }
            else if (TAmbioh < 0 || Input.GetAxis("Horizontal") < 0)
            {
                h = -1;
            }
            else
            {
                h = 0;
            }


            if (Input.touchCount >= 1)
            {
                // Only a held finger, moved or stationary, steers; a touch that has just begun or
                // ended does not.
                if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(0).phase == TouchPhase.Stationary)
                {
                    PuntoObjetivo = Input.GetTouch(0).position;
                    MoverHastaPuntoObjetivo();
                }
            }
            if (Input.GetMouseButton(0))
            {
                PuntoObjetivo = Input.mousePosition;
                // The mouse only pulls when its position differs from the player's screen
                // position.
                if (PuntoObjetivo != (Vector2)Camera.main.WorldToScreenPoint(transform.position))
                {
                    MoverHastaPuntoObjetivo();
                }
            }
        }
        // This runs even while movement is blocked, so the sad face stays for the whole fall.
        if (falling)
        {
            Cuerpo.GetComponent<SpriteRenderer>().sprite = caraTriste;
        }
        else
        {
            Cuerpo.GetComponent<SpriteRenderer>().sprite = caraNormal;
        }
    }

    /// <summary>
    /// Pushes the player towards PuntoObjetivo at the player's own depth. Distance is read before
    /// the physics step applies the force, so it equals Direction. Inside the Umbral box a second
    /// force of -0.8 times the first leaves a net 0.2. With jumpForce 1000 and a 0.02 s frame, the
    /// push is 20, dropping to 4 near the target.
    /// </summary>
    void MoverHastaPuntoObjetivo()
    {
        if (!falling)
        {
            float distanceToScreen = transform.position.z - Camera.main.transform.position.z;
            Vector2 Direction = Camera.main.ScreenToWorldPoint(new Vector3(PuntoObjetivo.x, PuntoObjetivo.y, distanceToScreen)) - transform.position;

            rigidbody2D.AddForce(Direction.normalized * jumpForce * Time.deltaTime);
            Vector2 Distance = Camera.main.ScreenToWorldPoint(new Vector3(PuntoObjetivo.x, PuntoObjetivo.y, distanceToScreen)) - transform.position;

            if (Mathf.Abs(Distance.x) <= Umbral.x && Mathf.Abs(Distance.y) <= Umbral.y)
            {
                rigidbody2D.AddForce(Direction.normalized * -4 * jumpForce * 0.2f * Time.deltaTime);
            }
        }
    }
	void FixedUpdate ()
    {
        // Comprueba si el personaje no esta cayendo
        if (jump && !falling)
        {
            // Le agrega una fuerza de impulso al personaje
            rigidbody2D.AddForce(Vector2.up * jumpForce * Time.deltaTime);
            // Se le calcula la velocidad utilizando la constante de impulso, el vector de impulso y el delta time

            rigidbody2D.fixedAngle = true;
            // Locking rotation and zeroing the angle undo the spin left by FailMove once thrust
            // resumes.
            transform.eulerAngles = new Vector3(0, 0, 0);
        }
        // While movement is allowed and the joystick is off, the three pads are hidden on every
        // physics step.
        if (canMove && !joystickActivated)
        {
            touchpad.gameObject.SetActive(false);
            touchPadDer.gameObject.SetActive(false);
            touchPadIzq.gameObject.SetActive(false);
        }
        // Force is added only while the speed in the direction of h is under maxSpeed; with h at 0
        // the product is 0 and the added force is zero.
        if (h*rigidbody2D.velocity.x < maxSpeed)
        {
            rigidbody2D.AddForce(Vector2.right * h * moveForce * Time.deltaTime);
            if (grounded)
            {
                // On the ground a second push is added, plus an upward unit vector that is not
                // scaled by Time.deltaTime.
                rigidbody2D.AddForce(Vector2.right * h * moveForce * Time.deltaTime + Vector2.up);
            }
        }

        // Clamps only the horizontal speed and keeps its sign, so vx -7 with maxSpeed 5 becomes
        // -5.
        if (Mathf.Abs(rigidbody2D.velocity.x) > maxSpeed)
            rigidbody2D.velocity = new Vector2(Mathf.Sign(rigidbody2D.velocity.x) * maxSpeed, rigidbody2D.velocity.y);

        // Comprueba las posiciones del personaje luego de donde se desplaza y las compara con la flag. Si esta a la derecha y se desplaza a la izquierda tambien
        // Se sigue a la derecha
        if (h > 0 && !facingRight)
            Flip();
        else if (h < 0 && facingRight)
            Flip();
    }

    /// <summary>
    /// Negating the x scale mirrors the player together with all its children.
    /// </summary>
    void Flip()
    {
        // Funcion de flip
        facingRight = !facingRight;
        // Se ajusta la escala de los gameObject
        Vector3 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale;
    }

    /// <summary>
    /// The bubble goes to the LevelController component on the level object, not to the lvlN field,
    /// and only while that level is running and the player is not falling.
    /// </summary>
    public void GetWord(GameObject burbuja)
    {
        if (lvl1 != null)
        {
            if (!lvl1.waitToFinish && !falling)
            {
                level.GetComponent<LevelController>().CatchWord(burbuja);
            }
        }
        else if (lvl2 != null)
        {
            if (!lvl2.waitToFinish && !falling)
            {
                level.GetComponent<LevelController>().CatchWord(burbuja);
            }
        }
        else if (lvl3 != null)
        {
            if (!lvl3.waitToFinish && !falling)
            {
                level.GetComponent<LevelController>().CatchWord(burbuja);
            }
        }
        else if (lvl4 != null)
        {
            if (!lvl4.waitToFinish && !falling)
            {
                level.GetComponent<LevelController>().CatchWord(burbuja);
            }
        }
    }

    public void FailMove()
    {
        rigidbody2D.fixedAngle = false;

        jump = false;
        falling = true;
        // The spin opposes the sign of h: moving right with h 1 gives torque -2.
        rigidbody2D.AddTorque(-h * 2);
        StartCoroutine(WaitForMove(2f));
        Explosion.GetComponent<ParticleSystem>().Play();
        Particulas.GetComponent<ParticleEmitter>().emit = true;

        Cuerpo.GetComponent<SpriteRenderer>().sprite = caraTriste;
    }
    public void SelfDestroy()
    {
        Destroy(this.gameObject);
    }
    /// <summary>
    /// Holds movement off for the given seconds, then clears falling, locks and zeroes rotation and
    /// stops the particle emitter; FailMove passes 2.
    /// </summary>
    IEnumerator WaitForMove(float Segundos = 0.5f)
    {
        canMove = false;
        yield return new WaitForSeconds(Segundos);
        canMove = true;
        falling = false;

        rigidbody2D.fixedAngle = true;
        transform.eulerAngles = new Vector3(0, 0, 0);

        Particulas.GetComponent<ParticleEmitter>().emit = false;
    }
    public void TakeDamage(Vector3 enemy)
    {
        jump = false;
        h = 0;
        // Replaces the velocity outright with the given vector; jump and h stay cleared only until
        // Next reads input again.
        rigidbody2D.velocity = enemy;
    }
}
