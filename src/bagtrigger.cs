/*
 * Tracks an object named "fruit" crossing this 2D trigger and updates the grabbing, fruitout and
 * centertriggeron flags on the shared Throw component.
 */
using UnityEngine;

public class bagtrigger : MonoBehaviour
{
    public Throw thr;

    private Vector3 initpos;

    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.transform.name == "fruit")
        {
            thr.grabbing = false;
            // Z is forced to 0, so fruitout is set only when the fruit has left its stored initial
            // x and y position.
            initpos = new Vector3(thr.initialpos.x,thr.initialpos.y,0);
            if(col.transform.position!=initpos)
            thr.fruitout = true;
            
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {

        // Entries while grabbing is still true are ignored.
        if (col.transform.name == "fruit" && thr.grabbing == false)
        {
            thr.fruitout = false;
           
            thr.centertriggeron = true;

        }
    }
}
