/*
 * Holder for a GameObject with its starting rotation, position and scale.
 */
using UnityEngine;

public class ZDormirClass {
    public GameObject GO;
    public Vector3 InitialRotation;
    public Vector3 InitialPosition;
    public Vector3 InitialScale;
}
