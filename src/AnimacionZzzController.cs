/*
 * Runs an endless loop of three sleep "Z" objects. Reset clones three template objects, records
 * each template's world position, rotation and local scale as fixed targets, then hides the
 * templates. Each cycle, SiguienteIteracion tweens every clone toward the next slot's targets,
 * while the last clone flies to ObjetoFin and fades out. After TiempoAnimacion,
 * EsperandoParaContinuar rotates the GameObjects through the slots, respawns the faded one at
 * ObjetoOrigen and starts the next cycle. Reset must run once with FirstInit true (from Start)
 * before any later Reset, because the later path cancels and destroys the existing clones.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class AnimacionZzzController : MonoBehaviour
{

    public ZDormirClass ZGrande;
    public ZDormirClass ZMedia;
    public ZDormirClass ZChica;
    /// <summary>
    /// Slots in order small, medium, large; slot i tweens toward slot i+1's recorded transform, and
    /// the last slot exits.
    /// </summary>
    ZDormirClass[] ListaZ;
    public GameObject ObjetoOrigen;
    public GameObject ObjetoFin;

    public float TiempoAnimacion;


    public GameObject ZGrandeGORef;
    public GameObject ZMediaGORef;
    public GameObject ZChicaGORef;


    void Start () {
        Reset(true);
    }

    /// <summary>
    /// A later call stops the loop's coroutine and cancels tweens on the current clones before
    /// destroying them. This keeps old tweens or waits from acting on objects that no longer exist.
    /// </summary>
    public void Reset(bool FirstInit=false)
    {
        if (FirstInit == false)
        {
            StopAllCoroutines();
            LeanTween.cancel(ZGrande.GO);
            LeanTween.cancel(ZMedia.GO);
            LeanTween.cancel(ZChica.GO);

            Destroy(ZGrande.GO);
            Destroy(ZMedia.GO);
            Destroy(ZChica.GO);
        }
        else
        {
            ZGrande = new ZDormirClass();
            ZMedia = new ZDormirClass();
            ZChica = new ZDormirClass();
        }

        // Templates are switched on so that Instantiate produces active clones, then switched off
        // again below.
        ZGrandeGORef.SetActive(true);
        ZMediaGORef.SetActive(true);
        ZChicaGORef.SetActive(true);

        ZGrande.GO = Instantiate(ZGrandeGORef) as GameObject;
        ZGrande.GO.transform.parent = this.transform;
        ZMedia.GO = Instantiate(ZMediaGORef) as GameObject;
        ZMedia.GO.transform.parent = this.transform;
        ZChica.GO = Instantiate(ZChicaGORef) as GameObject;
        ZChica.GO.transform.parent = this.transform;



        // The targets come from the templates rather than the clones. They stay fixed while the
        // GameObjects later move between holders.
        ZGrande.InitialRotation = ZGrandeGORef.transform.eulerAngles;
        ZGrande.InitialPosition = ZGrandeGORef.transform.position;
        ZGrande.InitialScale = ZGrandeGORef.transform.localScale;
        ZGrande.GO.transform.position = ZGrandeGORef.transform.position;
        ZGrande.GO.transform.eulerAngles = ZGrandeGORef.transform.eulerAngles;
        ZGrande.GO.transform.localScale = ZGrandeGORef.transform.localScale;
        // Accessing material gives the clone its own material instance, so white here resets full
        // alpha without touching the template.
        ZGrande.GO.GetComponent<Renderer>().material.color = Color.white;


        ZMedia.InitialRotation = ZMediaGORef.transform.eulerAngles;
        ZMedia.InitialPosition = ZMediaGORef.transform.position;
        ZMedia.InitialScale = ZMediaGORef.transform.localScale;
        ZMedia.GO.transform.position = ZMediaGORef.transform.position;
        ZMedia.GO.transform.eulerAngles = ZMediaGORef.transform.eulerAngles;
        ZMedia.GO.transform.localScale = ZMediaGORef.transform.localScale;
        ZMedia.GO.GetComponent<Renderer>().material.color = Color.white;

        ZChica.InitialRotation = ZChicaGORef.transform.eulerAngles;
        ZChica.InitialPosition = ZChicaGORef.transform.position;
        ZChica.InitialScale = ZChicaGORef.transform.localScale;
        ZChica.GO.transform.position = ZChicaGORef.transform.position;
        ZChica.GO.transform.eulerAngles = ZChicaGORef.transform.eulerAngles;
        ZChica.GO.transform.localScale = ZChicaGORef.transform.localScale;
        ZChica.GO.GetComponent<Renderer>().material.color = Color.white;



        // The array is created only once and reused by later Resets, which just refill its slots.
        if (ListaZ == null)
            ListaZ = new ZDormirClass[3];
        ListaZ[0] = ZChica;
        ListaZ[1] = ZMedia;
        ListaZ[2] = ZGrande;

        ZGrandeGORef.SetActive(false);
        ZMediaGORef.SetActive(false);
        ZChicaGORef.SetActive(false);

        SiguienteIteracion();

    }

    /// <summary>
    /// All tweens share TiempoAnimacion, so they finish together. For example, slot 0 goes to the
    /// medium's recorded transform, slot 1 to the large's, and slot 2 to ObjetoFin at scale 1 and
    /// rotation zero while its alpha drops to 0.
    /// </summary>
    void SiguienteIteracion()
    {
        for (int i = 0; i < ListaZ.Length; i++)
        {
            if (i < ListaZ.Length-1)
            {
                LeanTween.scale(ListaZ[i].GO, ListaZ[i + 1].InitialScale , TiempoAnimacion);
                LeanTween.move(ListaZ[i].GO, ListaZ[i + 1].InitialPosition, TiempoAnimacion);
                LeanTween.rotate(ListaZ[i].GO, ListaZ[i + 1].InitialRotation, TiempoAnimacion);
            }
            else
            {
                LeanTween.scale(ListaZ[i].GO, new Vector3(1,1,1) , TiempoAnimacion);
                LeanTween.move(ListaZ[i].GO, ObjetoFin.transform.position , TiempoAnimacion);
                LeanTween.rotate(ListaZ[i].GO, new Vector3(0,0,0) , TiempoAnimacion);
                LeanTween.alpha(ListaZ[i].GO, 0, TiempoAnimacion);
            }


        }

        // Waiting the same duration lets the slot shift happen just as these tweens end.
        StartCoroutine(EsperandoParaContinuar());

    }

    IEnumerator EsperandoParaContinuar()
    {
        yield return new WaitForSeconds(TiempoAnimacion);

        // The GameObjects rotate one slot up, and the one that just faded from slot 2 wraps to
        // slot 0. The holders keep their recorded targets, so each object now tweens toward its
        // new slot's targets.
        GameObject Aux = ListaZ[2].GO;
        ListaZ[2].GO = ListaZ[1].GO;
        ListaZ[1].GO = ListaZ[0].GO;
        ListaZ[0].GO = Aux;
        ListaZ[0].GO.transform.position = ObjetoOrigen.transform.position;
        ListaZ[0].GO.transform.eulerAngles = ObjetoOrigen.transform.eulerAngles;
        // Starting at zero scale makes the respawned object grow into the medium's scale during
        // the next cycle while this alpha tween fades it back in.
        ListaZ[0].GO.transform.localScale = new Vector3(0,0,0);
        LeanTween.alpha(ListaZ[0].GO, 1, TiempoAnimacion);
        
        // Each pass starts another wait, so the loop runs until Reset or the object stops its
        // coroutines.
        SiguienteIteracion();
    }

}
