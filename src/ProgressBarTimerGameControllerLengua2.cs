/*
 * Draws a timer bar whose fill width shrinks with the level's timeLeft. Once the fill reaches
 * zero, it clears the level's startGame unless the level has set autoFinish. Its position is set
 * in screen fractions through SetPositionPorcentajes.
 */
using UnityEngine;


public class ProgressBarTimerGameControllerLengua2 : MonoBehaviour {
    //Textuewr of progress bar
    public Texture2D progressBarEmpty;
    public Texture2D progressBarFull;
    public GameObject Level;

    //Progress bar variables
    public float progress;
    public float startTime;

    public Texture2D progressBarBackGround;
    public GUIStyle gUIStyleScore;


    /// <summary>
    /// These sizes come from the screen size at the moment the component is created, so they do not
    /// follow later resizes.
    /// </summary>
    Vector2 size = new Vector2((Screen.width * 0.26f), (Screen.height * 0.07f));
    Vector2 posBarFull = new Vector2(0, 0);
    Vector2 sizeBarFull = new Vector2((Screen.width*0.275f), (Screen.height*0.14f));
    Vector2 sizeBarFullBackGround = new Vector2((Screen.width * 0.31f), (Screen.height * 0.14f));

    public bool showProgress = true;

    /// <summary>
    /// timeGame is read once as the full duration; every later fill width is measured against it.
    /// </summary>
    void Start() {
        //Get level TimeGame
        startTime = Level.GetComponent<Level1Lengua2>().timeGame;
        //Set the initial progress of Progress Bar
        progress = Level.GetComponent<Level1Lengua2>().timeLeft * size.x / startTime;
        gUIStyleScore.fontSize = (int)(Screen.height * 0.07f);
    }


    /// <summary>
    /// Takes fractions of the screen, for example 0.5 and 0 for the top centre.
    /// </summary>
    public void SetPositionPorcentajes(float PorcentajeX, float PorcentajeY) {

        var posX = PorcentajeX * Screen.width;
        var posY = PorcentajeY * Screen.height;

        posBarFull = new Vector2(posX, posY);
    }

    //Function to update and show on GUI
    void OnGUI() {
        if (Level != null && showProgress) {
            //If progress of Progress Bar is higher than 0 ==> level timer
            if (progress > 0) {

                // Inner width is the frame width minus a 1.1% screen margin on each side. On a
                // 1920-wide screen that is 528 − 2·21.12 = 485.76, so at half time the fill is
                // about 242.88 px.
                progress = Level.GetComponent<LevelController>().timeLeft * (sizeBarFull.x - 2 * (Screen.width*0.011f))/ startTime;

            } else if (!Level.GetComponent<Level1Lengua2>().autoFinish) {
                // Once the fill is zero or less it is no longer recomputed, and each frame it ends
                // the level's play unless autoFinish is set.
                Level.GetComponent<Level1Lengua2>().startGame = false;
            }
            // Drawing order is background, then fill, then frame, so the frame texture sits on
            // top.
            if (progressBarBackGround != null) {
                GUI.DrawTexture(new Rect((posBarFull.x - (Screen.width * 0.012f)), posBarFull.y,
                    sizeBarFullBackGround.x, sizeBarFull.y), progressBarBackGround, ScaleMode.StretchToFill);

            }
            if (progressBarEmpty != null) {
                GUI.DrawTexture(new Rect((posBarFull.x + (Screen.width * 0.011f)), (posBarFull.y + Screen.height*0.04f),
                                        progress, size.y), progressBarEmpty, ScaleMode.StretchToFill);
            }
            if (progressBarFull != null) {
                GUI.DrawTexture(new Rect(posBarFull.x, posBarFull.y,
                    sizeBarFull.x, sizeBarFull.y), progressBarFull, ScaleMode.StretchToFill);
            }

        }
    }
    public void SelfDestroy() {
        Destroy(this.gameObject);
    }

}
