using UnityEngine;

/// <summary>
/// Holds flags and a level reference only; it has no behaviour of its own.
/// </summary>
public class SnakeBodyIngles6 : MonoBehaviour
{
		public bool tail;
		public bool Intocable;
		public LevelControllerIngles6 levelControllerIngles6;
		GameObject GEDoorSelected;

		// Use this for initialization
		void Start ()
		{

		}
	
		// Update is called once per frame
		void Update ()
		{
		}
}
