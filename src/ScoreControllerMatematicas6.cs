/*
 * Keeps one static score shared by every instance, reset in Start, raised by AddPoints and shown
 * on scoreLabel.
 */
using UnityEngine;

public class ScoreControllerMatematicas6 : MonoBehaviour {

    public GameObject scoreLabel;

    static int score;
    
	void Start () {
        score = 0;
	}
	
	void Update () {
	
    }

    void OnGUI()
    {
        scoreLabel.guiText.text = score.ToString();
    }

    public static void AddPoints( int points ) 
    {
        score += points;
    }
}
