/*
 * Holds three inspector-set values for an answer object; Start does nothing.
 */
using UnityEngine;

public class AnswerControllerLengua4 : MonoBehaviour 
{
    public int answerindex;
    public bool moveRight;
    public bool big;

    void Start () 
    {
    }

}
