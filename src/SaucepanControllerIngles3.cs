/*
 * Judges each object the level hands to CortadaFruta against the current move. A food item whose
 * answerindex equals the running correctMove count is added to the blackboard, moved above the pan
 * and renamed Destruir. A wrong one sets failed and calls the level's Fail, and a star briefly
 * rescales the saucepan's parent. When correctMove reaches the move's answer count it resets to 0
 * and calls the level's Correct. Nothing is judged while the level's waitToFinish or failed is
 * set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SaucepanControllerIngles3 : MonoBehaviour
{

    public Level1Ingles3 lvl1;
    /// <summary>
    /// Index of the next expected word; reset to 0 by the level for each move and here when a move
    /// completes.
    /// </summary>
    public int correctMove = 0;
    public JugadaRespuestasGeneral jugada;
    /// <summary>
    /// Set by a wrong answer and cleared by the level's WaitforFail; while set, nothing passed to
    /// CortadaFruta has any effect.
    /// </summary>
    public bool failed;

    /// <summary>
    /// Correct items renamed Destruir are destroyed on entering this trigger, with two FX sounds.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == "Destruir")
        {
            Destroy(other.gameObject);
            lvl1.AudioManager.PlayFX("SoltarEnCaldero");
            lvl1.AudioManager.PlayFX("FuegoOK");
        }
    }

    public void CortadaFruta(GameObject other)
    {
         if (!lvl1.waitToFinish)
         {
            if (!failed)
            {
                if (other.name.StartsWith("food"))
                {
                    // correctMove starts at 0, so only an item with answerindex 0 passes first;
                    // that raises the counter to 1, after which index 1 is expected.
                    if (other.GetComponent<AnswerControllerIngles3>().answerindex == correctMove)
                    {
                        Instantiate(lvl1.EfectoAcierto, other.transform.position, Quaternion.identity);
                        if (lvl1.blackboard.transform.childCount > 0)
                        {
                            foreach (Transform child in lvl1.blackboard.transform)
                            {
                                if (child.name.Equals("Text"))
                                {
                                    Vector2 tam = child.transform.localScale;
                                    TextMesh textForAnim = child.GetComponent<TextMesh>();
                                    // The word and a space are appended to the blackboard Text,
                                    // which squashes and then springs back over 0.6 seconds.
                                    textForAnim.text = textForAnim.text + other.GetComponent<AnswerControllerIngles3>().word + " ";
                                    LeanTween.scale(child.gameObject, new Vector2(0.4f, 0.5f),.3f).setEase(LeanTweenType.easeSpring);
                                    LeanTween.scale(child.gameObject, new Vector2(0.6663517f, 1), .3f)
                                        .setDelay(0.3f).setEase(LeanTweenType.easeSpring);
                                }


                            }
                        }
                        correctMove++;
                        lvl1.EmitColumWhite.Play();
                        lvl1.food[other.GetComponent<ItemControllerIngles3>().fruitvector].used = false;
                        other.gameObject.GetComponent<Reubicador>().SortingOrder = -2;
                        other.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0);
                        // The item is stopped, moved 1.5 units above this object at zero scale and
                        // grown to 0.22 under the name Destruir, so OnTriggerEnter2D removes it
                        // once it touches this trigger.
                        other.gameObject.transform.position = this.transform.position + new Vector3(0f, 1.5f, 0);
                        other.gameObject.transform.localScale = new Vector3(0, 0, 0);
                        other.gameObject.name = "Destruir";
                        LeanTween.scale(other.gameObject, new Vector3(.22f, .22f, .2f), .3f);
                        Instantiate(lvl1.EfectoAparicion, other.gameObject.transform.position, Quaternion.identity);
                        lvl1.AudioManager.PlayFX("SoltarIngrediente");
                        // The move is done when the counter reaches the answer count, e.g. 3
                        // answers finish on the third correct item; otherwise the white smoke
                        // stops after 1.5 seconds.
                        if (correctMove == jugada.respuestas.Count)
                        {
                            correctMove = 0;
                            lvl1.Correct();
                        }
                        else
                        {
                            lvl1.EmitColumWhite.Play();

                            StartCoroutine(WaitforWhiteSmoke(1.5f));
                        }

                    }
                    else
                    {
                        // A wrong item keeps its food name but is thrown back up at 30 to 40
                        // degrees to either side, with an impulse of 6 and a random spin.
                        Instantiate(lvl1.EfectoError, other.transform.position, Quaternion.identity);
                        failed = true;
                        lvl1.Fail();
                        float angle = Random.Range(30f, 40f);
                        float random = Random.Range(0f, 1f);
                        other.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                        if (random <= 0.5f)
                        {
                            other.transform.rotation = Quaternion.Euler(new Vector3(0, 0, -angle));
                        }
                        else
                        {
                            other.transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));
                        }
                        other.GetComponent<Rigidbody2D>().AddForce(other.transform.localRotation * Vector2.up * 6f, ForceMode2D.Impulse);
                        other.GetComponent<Rigidbody2D>().AddTorque(Random.Range(5.1f, 10.5f));
                    }

                }
                else if (StringCompare.IsEqual(other.name, "Star"))
                {
                    // A value of 1 narrows the parent's x scale to 0.8 and 2 widens it to 1.2,
                    // both with y 1.5; DisablingStarEffect sets x back to 1 after 10 seconds.
                    int random = Random.Range(1, 3);
                    if (random == 1)
                    {
                        LeanTween.scale(transform.parent.gameObject, new Vector2(0.8f, 1.5f), .5f).setEase(LeanTweenType.easeSpring);
                        StartCoroutine(DisablingStarEffect(10f));
                    }
                    else if (random == 2)
                    {
                        LeanTween.scale(transform.parent.gameObject, new Vector2(1.2f, 1.5f), .5f).setEase(LeanTweenType.easeSpring);
                        StartCoroutine(DisablingStarEffect(10f));
                    }
                    else if (random == 3)
                    {
                        if (lvl1.GEInstantiateHeartController.GetComponent<HeartsController>().actualLives == 3)
                        {
                            LeanTween.scale(transform.parent.gameObject, new Vector2(1.2f, 1.5f), .5f).setEase(LeanTweenType.easeSpring);
                            StartCoroutine(DisablingStarEffect(10f));
                        }
                        else
                        {
                            lvl1.GEInstantiateHeartController.GetComponent<HeartsController>().AddLive();
                        }

                    }

                }
            }
        }
    }

    IEnumerator WaitforWhiteSmoke(float sec)
    {
        yield return new WaitForSeconds(sec);
        lvl1.EmitColumWhite.Stop();
    }

    IEnumerator DisablingStarEffect(float sec)
    {
        yield return new WaitForSeconds(sec);

        LeanTween.scale(transform.parent.gameObject, new Vector2(1f, 1.5f), .5f).setEase(LeanTweenType.easeSpring);
    }
}
