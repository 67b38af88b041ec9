/*
 * Keeps a hippo's three-cloud thought bubble laid out around its head. Start and Init both store
 * the camera's visible world edges at the head's depth. Init also turns on the per-frame layout
 * and starts the idle animations. Each frame, the large cloud drifts toward a marker and is nudged
 * back inside the edges, while the small and medium clouds sit on the line from the head to it.
 * Desactivar hides all three clouds.
 */
using UnityEngine;

public class PensamientoHipopotamoLengua2 : MonoBehaviour {

    public GameObject NubeGrande;
    public GameObject NubeMedia;
    public GameObject NubeChica;

    public GameObject CabezaHipo;
    public GameObject MarcadorNube;

    public float SepNubeChica = 0.2f;
    public float SepNubeMedio = 0.2f;

    bool CalculateBorders = false;

    /// <summary>
    /// World edges of the view at the head's depth: left, right, top and bottom.
    /// </summary>
    float Izq;
    float Der;
    float Arr;
    float Abj;
    // Use this for initialization
    void Start ()
    {
        float DistanceInZ = CabezaHipo.transform.position.z - Camera.main.transform.position.z;
        Vector3 vLimites = Camera.main.ViewportToWorldPoint(new Vector3(0.0f, 0.0f, DistanceInZ));
        Izq = vLimites.x;
        Abj = vLimites.y;

        vLimites = Camera.main.ViewportToWorldPoint(new Vector3(1.0f, 1.0f, DistanceInZ));
        Der = vLimites.x;
        Arr = vLimites.y;
    }

    /// <summary>
    /// Recomputes the edges in case the camera has moved since Start, then enables the layout in
    /// Update.
    /// </summary>
    public void Init()
    {
        float DistanceInZ = CabezaHipo.transform.position.z - Camera.main.transform.position.z;
        Vector3 vLimites = Camera.main.ViewportToWorldPoint(new Vector3(0.0f, 0.0f, DistanceInZ));
        Izq = vLimites.x;
        Abj = vLimites.y;
    
        vLimites = Camera.main.ViewportToWorldPoint(new Vector3(1.0f, 1.0f, DistanceInZ));
        Der = vLimites.x;
        Arr = vLimites.y;

        CalculateBorders = true;

        NubeMedia.GetComponent<Animation>().Play("GloboIdleLengua2");
        NubeChica.GetComponent<Animation>().Play("GloboIdleLengua2");
        NubeGrande.GetComponent<Animation>().Play("GloboIdleLengua2");
    }

    public void Desactivar()
    {
        NubeMedia.SetActive(false);
        NubeChica.SetActive(false);
        NubeGrande.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        if (CalculateBorders)
        {
            // Example: with the head at (0,0), the large cloud at (2,1) and both factors at 0.2,
            // the small and medium clouds sit at (0.4,0.2).
            Vector3 v1 = NubeGrande.transform.position - CabezaHipo.transform.position;
            Debug.DrawLine(MarcadorNube.transform.position, CabezaHipo.transform.position, Color.red);
       
            NubeChica.transform.position = CabezaHipo.transform.position + v1 * SepNubeChica;
            NubeMedia.transform.position = CabezaHipo.transform.position + v1 * SepNubeMedio;

            // The cloud moves at most 0.005 units per frame, so it glides toward the marker rather
            // than jumping.
            NubeGrande.transform.position = Vector3.MoveTowards(NubeGrande.transform.position, MarcadorNube.transform.position, 0.005f);

            // Pushes the cloud back by 0.01 per frame when its bounds cross the left or right
            // edge.
            if (NubeGrande.renderer.bounds.min.x < Izq)
            {
                NubeGrande.transform.Translate(0.01f, 0, 0);
            }

            if (NubeGrande.renderer.bounds.max.x > Der)
            {
                NubeGrande.transform.Translate(-0.01f, 0, 0);
            }

            if (NubeGrande.renderer.bounds.max.y < Arr)
            {
                NubeGrande.transform.Translate(0, 0.01f, 0);
            }

            if (NubeGrande.renderer.bounds.min.y > Abj)
            {
                NubeGrande.transform.Translate(0, -0.01f, 0);
            }

            // Fixes all three clouds at 13 degrees every frame.
            NubeGrande.transform.eulerAngles = new Vector3(0, 0, 13);
            NubeChica.transform.eulerAngles = new Vector3(0, 0, 13);
            NubeMedia.transform.eulerAngles = new Vector3(0, 0, 13);
        }
    }
}
