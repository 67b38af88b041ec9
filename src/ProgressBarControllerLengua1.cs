/*
 * Moves a spawned bar upward in equal steps. Each Increase sets a target one howPosition-th of the
 * bar's full travel above its current position, Update slides the bar there, and Restart snaps it
 * back to its starting point.
 */
using UnityEngine;
using System.Collections;

public class ProgressBarControllerLengua1 : MonoBehaviour {
    public GameObject bar;
    public GameObject barTime;
    public float health;
    public bool standUp = true;
    public float healtMax = 60;
    Vector3 barUp;
    Vector3 barTimeUp;
    float distanceBar;
    Vector3 nextPosition;
    Vector3 nextPositionT;
    public bool move = false;
    float barSpeed = 10;
    Vector3 initialPositionBar;
    float startTime;
    public int howPosition = 9;
    public float secTimer;
    public Vector3 newPosition;
    public float timer;

    // Use this for initialization
    void Awake()
    {
        bar = (GameObject)Instantiate(bar);
        barTime = (GameObject)Instantiate(barTime);
    }
    void Start()
    {
        barUp = bar.transform.position;
        barUp.y = 0.629854f;
        // Full travel is the distance from the bar's start to the same point with y replaced by
        // the constant above; with howPosition 9, nine increases cover it.
        distanceBar = Vector3.Distance(bar.transform.position, barUp);

        initialPositionBar = bar.transform.position;

    }

    // Update is called once per frame
    void Update()
    {
        if (move)
        {
            // frac grows with time since Increase. With distanceBar 2 and barSpeed 10 it reaches 1
            // after 0.2 s; Lerp then lands exactly on the target, and the distance test ends the
            // move.
            float dist = (Time.time - startTime) * barSpeed;
            float frac = dist / distanceBar;
            bar.transform.position = Vector3.Lerp(bar.transform.position, nextPosition, frac);
            if (Vector3.Distance(bar.transform.position, nextPosition) <= 0)
            {
                move = false;
            }
        }

    }
    IEnumerator WaitForStop()
    {
        yield return new WaitForSeconds(1);

        move = false;
        nextPosition.y += distanceBar;
    }

    public void Increase()
    {

        move = true;

        startTime = Time.time;
        nextPosition = bar.transform.position;

        nextPosition.y += (distanceBar / howPosition);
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
