/*
 * Sets thr.levelout when an object named exactly "fruit" enters this 2D trigger.
 */
using UnityEngine;

public class DistributionTrigger : MonoBehaviour
{
    public Throw thr;

    void OnTriggerEnter2D(Collider2D col)
    {
      if(col.transform.name == "fruit")
      {
        thr.levelout = true;
      }
    }

}
