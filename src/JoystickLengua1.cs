using UnityEngine;

/// <summary>
/// An on-screen touch pad of the Lengua 1 player: its area is pixelInset placed at the object's
/// position read as a viewport point, as a GUITexture is; isFingerDown and tapCount follow the
/// touches on that area each frame.
/// </summary>
public class JoystickLengua1 : MonoBehaviour
{
	public Rect pixelInset = new Rect(0, 0, 150, 150);
	public bool isFingerDown = false;
	public int tapCount = 0;

	void Update ()
	{
		Rect area = new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		isFingerDown = false;
		tapCount = 0;
		foreach (Touch touch in Input.touches)
		{
			if (area.Contains(touch.position))
			{
				isFingerDown = true;
				tapCount = touch.tapCount;
			}
		}
	}
}
