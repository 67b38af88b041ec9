/*
 * Scrolls the cloud texture left by scroolspeed texture widths per second; at 0.25 that is one
 * width every 4 seconds.
 */
using UnityEngine;

public class MoveCloudsIngles4 : MonoBehaviour {

    public float scroolspeed = 0.25f;

    void Start() {
    
    }
    void Update() {
        float offset = Time.time * scroolspeed;
        renderer.material.mainTextureOffset = new Vector2(-offset, renderer.material.mainTextureOffset.y);
    }
}
