/*
 * Shows a bonus label on a popup that grows, fades and wobbles, then destroys itself.
 */
using UnityEngine;
using System.Collections;

public class PopupStarControllerIngles6 : MonoBehaviour {

    public TextMesh Text;

    public void Inicializar(string Nuevo, float Duracion)
    {
        Text.text = Nuevo;
        LeanTween.alpha(gameObject, 0, Duracion);
        LeanTween.alpha(Text.gameObject, 0, Duracion);
        LeanTween.scale(gameObject, new Vector3(2, 2, 2), Duracion);
        // The rotation ping-pongs every quarter of the duration until the object is destroyed.
        LeanTween.rotate(gameObject, new Vector3(0, 0, 5), Duracion/4).setLoopPingPong();

        StartCoroutine(EsperaParaMorir(Duracion));
    }

    private IEnumerator EsperaParaMorir(float Duracion)
    {
        yield return new WaitForSeconds(Duracion);
        Destroy(gameObject);
    }
}
