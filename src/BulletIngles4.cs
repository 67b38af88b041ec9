/*
 * Leaves a trail by dropping a shadow copy at the bullet's position every 0.1 s. Hitting anything
 * not named GEHen ends the trail, spawns a shock effect and removes the bullet. If the bullet
 * comes to rest after the first tick, it is removed 0.2 s later.
 */
using UnityEngine;
using System.Collections;

public class BulletIngles4 : MonoBehaviour
{
    public GameObject GEShadow;
    public GameObject GEShockParticle;
    bool destroy = false;
    bool waiting = true; 
    bool drawShadow = true;

    void Start()
    {
        StartCoroutine(WaitForShowShadow(0.1f));
    }

    void Update()
    {
        // waiting clears on the first tick, so a bullet that starts at rest is not removed at
        // once, and destroy stops the removal from being queued twice.
        if (!waiting && rigidbody2D.velocity == Vector2.zero && !destroy)
        {
            destroy = true;
            StartCoroutine(WaitForDestroyBullet(0.2f));
        }
    }

    IEnumerator WaitForShowShadow(float sec)
    {
        yield return new WaitForSeconds(sec);
        waiting = false;
        if (drawShadow)
        {
            Instantiate(GEShadow, this.gameObject.transform.position, Quaternion.identity);
            StartCoroutine(WaitForShowShadow(0.1f));
        }
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (!other.gameObject.name.Equals("GEHen"))
        {
            drawShadow = false;
            Instantiate(GEShockParticle, this.gameObject.transform.position, Quaternion.identity);
            Destroy(this.gameObject);
        }
    }

    IEnumerator WaitForDestroyBullet(float sec)
    {
        yield return new WaitForSeconds(sec);
        Destroy(this.gameObject);
    }
}
