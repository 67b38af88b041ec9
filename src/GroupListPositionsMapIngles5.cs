using UnityEngine;

/// <summary>
/// On "GEListGroupPositionsWalk" of a city map: one marker a cell, in the order of the cells'
/// IndexGameObjectPosition (row by row). The robot walks to them, and the cell ahead shows its
/// marker's sprite.
/// </summary>
public class GroupListPositionsMapIngles5 : MonoBehaviour
{
	public GameObject[] myGroupListPositionsMaps;
}
