using UnityEngine;

/// <summary>
/// Holds the ship GEShip still while a caught number goes into it: ClickShipMoveControllerMatematicas5
/// on the same object does not steer while blockMove is set, and StopMovement stops the ship where
/// it is.
/// </summary>
public class ShipControllerMatematicas5 : MonoBehaviour {

	public bool blockMove;

	public void StopMovement () {
		rigidbody2D.velocity = Vector2.zero;
	}
}
