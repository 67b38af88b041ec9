/*
 * Shows an answer object and hides it with LeanTween, and passes clicks on it to the level
 * controller. Start saves the scale and then sets it to zero. Reactivar grows it back and then
 * starts a breathing loop, and Desactivar stops both and shrinks it away.
 */
using UnityEngine;
using System.Collections;

public class AnswerControllerIngles4 : MonoBehaviour
{
    public int answerindex;
    public GameObject GELevel;
    public bool touchRight;
    Vector3 InitialScale;
    float VariacionScala = 0.1f;
    float TiempoAnimacionInicial = 2f;

    // Use this for initialization
    void Start()
    {
        InitialScale = transform.localScale;
        transform.localScale = new Vector3(0f, 0f, 0f);
    }

    /// <summary>
    /// With Instant set it shrinks in 0.5 s; otherwise it takes 1 s plus a random 0 to 0.5 s.
    /// </summary>
    public void Desactivar(bool Instant = false)
    {
        StopAllCoroutines();
        LeanTween.cancel(gameObject);
        float aux = Random.value * 0.5f;
        if (Instant)
        {
            LeanTween.scale(gameObject, new Vector3(0f, 0f, 0f), 0.5f).setEase(LeanTweenType.easeOutExpo);
        }
        else
        {
            LeanTween.scale(gameObject, new Vector3(0f, 0f, 0f), TiempoAnimacionInicial / 2f + aux).setEase(LeanTweenType.easeOutExpo);
        }
    }

    public void Reactivar()
    {
        LeanTween.cancel(gameObject);
        transform.localScale = new Vector3(0f, 0f, 0f);
        // The random delay of up to 1 s is added to the idle coroutine's wait, so the loop starts
        // only after the grow tween ends.
        float aux = Random.value * 1f;

        LeanTween.scale(gameObject, InitialScale, TiempoAnimacionInicial).setDelay(aux).setEase(LeanTweenType.easeOutElastic);

        StartCoroutine(ReactivarIdle(TiempoAnimacionInicial + aux));
    }

    IEnumerator ReactivarIdle(float segundos)
    {
        yield return new WaitForSeconds(segundos);

        // Adds 0.1 to x and the same share of y, which keeps the aspect ratio: a scale of (2, 1)
        // pulses to (2.1, 1.05).
        Vector3 OtherScale = InitialScale + new Vector3(VariacionScala, VariacionScala * InitialScale.y / InitialScale.x, 0f);

        LeanTween.scale(gameObject, OtherScale, 2f).setLoopPingPong();
    }

    void OnMouseDown()
    {
        if (!touchRight)
        {
            GELevel.GetComponent<LevelControllerIngles4>().OnClickButton(this.gameObject, answerindex);
        }
    }
}
