using UnityEngine;

/// <summary>
/// The back control of a game's level screen: shown once goEnabled is set and _secToEnable seconds
/// have passed, hidden while goEnabled is false.
/// </summary>
public class backButtomController : MonoBehaviour
{
	public static float _secToEnable;
	public static bool goEnabled;

	void Update ()
	{
		if (_secToEnable > 0)
			_secToEnable -= Time.deltaTime;
		bool show = goEnabled && _secToEnable <= 0;
		if (renderer != null)
			renderer.enabled = show;
		if (collider2D != null)
			collider2D.enabled = show;
	}
}
