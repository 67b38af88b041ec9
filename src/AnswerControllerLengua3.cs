/*
 * Spawns one impact effect at the first contact point when two answer objects collide. Whichever
 * object handles the contact first sets its played flag, so the other object's check fails, and
 * leaving any collision clears the flag again.
 */
using UnityEngine;

public class AnswerControllerLengua3 : MonoBehaviour {

    public int answerindex;
    public GameObject GELevel;
    public bool played;

    Level1Lengua3 Controller;

    void Start ()
    {
        played = false;
        Controller = GameObject.Find("Level").GetComponent<Level1Lengua3>();
    }

	private void OnCollisionEnter2D(Collision2D col)
    {
        AnswerControllerLengua3 AnswerColisiono = col.gameObject.GetComponent<AnswerControllerLengua3>();
        if (AnswerColisiono != null)
        {
            if(AnswerColisiono.played == false && played == false)
            {
                Instantiate(Controller.EfectoImpacto, new Vector3(col.contacts[0].point.x, col.contacts[0].point.y, 0f), Quaternion.identity);
                played = true;
            }
        }
            
    }

    private void OnCollisionExit2D(Collision2D col)
    {
        played = false;
    }
}
