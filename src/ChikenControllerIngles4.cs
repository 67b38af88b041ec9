/*
 * Drives a chicken that plays its body animation at random intervals and can be lifted up and then
 * dropped back. UploadChikenToOvni sets the lift flag. While that flag is set, Update moves the
 * chicken up and spawns "Help!" texts, a coroutine rocks it, and the idle loop stops.
 * ResetChikenToFloor clears the flag and turns on gravity and a solid collider so the chicken
 * falls. Touching GEBottom turns it back into a weightless trigger and restarts idling.
 */
using UnityEngine;
using System.Collections;

public class ChikenControllerIngles4 : MonoBehaviour {
    bool moveUploadChiken = false;
    bool resetposition = false;
    Animation animationBody;
	
	public GameObject TextoEfimeroGO;
	private bool Gritar = false;

    // Use this for initialization
    void Start() {
        // The animation comes from the child named GEChikenBody; if there is no such child,
        // animationBody stays null.
        if (this.gameObject.transform.childCount > 0) {
            foreach (Transform child in this.gameObject.transform) {
                if (child.gameObject.name.Equals("GEChikenBody")) {
                    animationBody = child.GetComponent<Animation>();
                }
            }

        }
        StartAnimationChiken();
    }

    void StartAnimationChiken() {
        float value = Random.Range(0f, 2f);
        if (!moveUploadChiken) {
            StartCoroutine(WaitForStartAnimationChiken(value));
        }
    }

    IEnumerator WaitForStartAnimationChiken(float sec) {
        yield return new WaitForSeconds(sec);
        // The flag is checked again after the wait because a lift may have started in the
        // meantime; this check ends the idle loop.
        if (!moveUploadChiken) {
            animationBody.Play();
        }
        if (!moveUploadChiken) {
            StartAnimationChiken();
        }
    }

    void Update() {
        if (moveUploadChiken) {
            transform.position += transform.up * Time.deltaTime * 0.15f;
			// Gritar stays set while a shout coroutine waits, so only one runs at a time and a
			// text appears about once a second while the chicken rises.
			if (!Gritar) {
				StartCoroutine(GritaEnUnRato());
			}
        }
    }
	
	IEnumerator GritaEnUnRato(){
		Gritar = true;
		yield return new WaitForSeconds(1f);
		Gritar = false;
		GameObject Obj = (GameObject)Instantiate(TextoEfimeroGO, transform.position + new Vector3(Random.value * 0.5f, Random.value * 0.5f, 0f), Quaternion.identity);
		Obj.transform.localScale = 0.3f * Obj.transform.localScale;
		Obj.GetComponent<TextoEfimero>().Inicializar("Help!", 0.5f);

	}

    public void UploadChikenToOvni() {
        moveUploadChiken = true;
        StartCoroutine(WaitForAnimationChikenUpload(0f));
    }

    public void ResetChikenToFloor() {
        moveUploadChiken = false;
        resetposition = true;
        this.gameObject.GetComponent<BoxCollider2D>().isTrigger = false;
        this.gameObject.GetComponent<Rigidbody2D>().gravityScale = 1f;
    }

    void OnCollisionEnter2D(Collision2D other) {
        OnTriggerCollisionEnter2D(other.gameObject);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        OnTriggerCollisionEnter2D(other.gameObject);
    }

    /// <summary>
    /// Both the collision and the trigger callbacks call this, because the collider switches
    /// between solid and trigger. resetposition means only the first floor contact after a reset
    /// counts.
    /// </summary>
    void OnTriggerCollisionEnter2D(GameObject other) {
        if (other.gameObject.name.Equals("GEBottom") && resetposition) {
            resetposition = false;
            this.gameObject.GetComponent<Rigidbody2D>().gravityScale = 0f;
            this.gameObject.GetComponent<BoxCollider2D>().isTrigger = true;
            this.StopCoroutine("WaitForAnimationChikenUpload");
            LeanTween.cancel(this.gameObject);
            if (!moveUploadChiken) {
                StartAnimationChiken();
            }
        }

    }

    IEnumerator WaitForAnimationChikenUpload(float sec) {
        yield return new WaitForSeconds(sec);
        
        if (moveUploadChiken) {
            // Tilts to 8.58 degrees for 0.2 s, then to 354.46 (minus 5.54), and repeats every 0.4
            // s while the lift lasts.
            LeanTween.rotate(this.gameObject, new Vector3(0, 0, 8.58f), 0.2f);
            LeanTween.rotate(this.gameObject, new Vector3(0, 0, 354.46f), 0.2f).setDelay(0.2f);
        }
        if (moveUploadChiken) {
            StartCoroutine(WaitForAnimationChikenUpload(0.4f));
        }

    }
}
