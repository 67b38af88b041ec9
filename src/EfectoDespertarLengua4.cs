/*
 * Ends a particle effect on a timer: half of TiempoDestruccion after Start, emission stops on
 * three systems, and after the other half the whole object is destroyed.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class EfectoDespertarLengua4 : MonoBehaviour
{
    public ParticleSystem Particulas1;
    public ParticleSystem Particulas2;
    public ParticleSystem Particulas3;

    public float TiempoDestruccion;

    void Start()
    {
        StartCoroutine(DesactivarParticulas());
    }


    IEnumerator DesactivarParticulas()
    {
        yield return new WaitForSeconds(TiempoDestruccion / 2f);

        // Only emission is switched off, so particles already alive can finish during the second
        // half.
        Particulas1.enableEmission = false;
        Particulas2.enableEmission = false;
        Particulas3.enableEmission = false;

        StartCoroutine(EliminarParticulas());

    }

    IEnumerator EliminarParticulas()
    {

        yield return new WaitForSeconds(TiempoDestruccion / 2f);

        Destroy(gameObject);

    }


}
