using UnityEngine;

/// <summary>
/// The bubble of the GEFinishGame prefab that says the level is over; getextmesh is the child whose
/// TextMesh holds the text.
/// </summary>
public class TextFinishGame : MonoBehaviour
{
	public GameObject getextmesh;
}
