/*
 * Draws the remaining game time as a GUI bar between two marker objects, with a width that shrinks
 * as the level's timeLeft falls.
 */
using UnityEngine;

public class ProgressBarTimerGameControllerLengua1 : MonoBehaviour
{
    public Texture2D progressBarEmpty;
    public GameObject Level;
    Vector3 PosicionBarra;
    Vector3 PosicionBarraBot;
    float AnchoMax;
    float AltoMax;

    float progress = 0;
    float startTime;
    // Use this for initialization
    void Start()
    {
        // Total game time, read once; each frame, progress is timeLeft as a percentage of it.
        startTime = Level.GetComponent<LevelController>().timeGame;
        GameObject fondoInterfazTop = GameObject.Find("MarkInterfazTop");
        GameObject fondoInterfazBot = GameObject.Find("MarkInterfazBot");
        PosicionBarra = Camera.main.WorldToScreenPoint(fondoInterfazTop.transform.position);
        PosicionBarraBot = Camera.main.WorldToScreenPoint(fondoInterfazBot.transform.position);
        AltoMax = PosicionBarra.y - PosicionBarraBot.y;
        AnchoMax = PosicionBarraBot.x - PosicionBarra.x;
    }
    void OnGUI()
    {
        if (Level != null)
        {
            progress = (Level.GetComponent<LevelController>().timeLeft * 100) / startTime;
            if (progressBarEmpty != null)
            {
                // GUI y runs down from the top while screen y runs up, hence Screen.height minus
                // the marker's y. With timeGame 60 and timeLeft 15, progress is 25 and the width
                // is a quarter of AnchoMax.
                GUI.DrawTexture(new Rect(PosicionBarra.x, Screen.height - PosicionBarra.y, AnchoMax * (progress / 100), AltoMax), progressBarEmpty);
            }
        }
    }
}
