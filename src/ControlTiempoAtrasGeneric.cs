using UnityEngine;

/// <summary>
/// The counter of the GECounter prefab in the level-5 bonus mode: shows the seconds the level has
/// left, and pulses each second that goes by.
/// </summary>
public class ControlTiempoAtrasGeneric : MonoBehaviour
{
	public LevelController levelcontroller;
	public TextMesh texto;

	public void SetTime (int seconds)
	{
		texto.text = seconds.ToString ();
	}

	public void BajaSegundo ()
	{
		LeanTween.cancel (texto.gameObject);
		texto.transform.localScale = Vector3.one;
		LeanTween.scale (texto.gameObject, new Vector3 (1.2f, 1.2f, 1f), 0.25f).setLoopPingPong ().setRepeat (1);
	}
}
