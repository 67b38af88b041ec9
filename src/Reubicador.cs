using UnityEngine;

/// <summary>
/// Keeps its renderer drawn just over its parent's (SortingOrder more), or at exactly SortingOrder
/// when ForceThisSortingOrder is set.
/// </summary>
public class Reubicador : MonoBehaviour
{
	public int SortingOrder;
	public bool ForceThisSortingOrder;

	void Update ()
	{
		int order = SortingOrder;
		if (!ForceThisSortingOrder && transform.parent != null && transform.parent.renderer != null)
			order += transform.parent.renderer.sortingOrder + 1;
		if (renderer != null)
			renderer.sortingOrder = order;
	}
}
