// Stand-in (small working replacement) for the CFX3 demo script CFX3_Demo_Translate, written from its callers.
using System;
using UnityEngine;

// Demo component that moves its object along a direction each frame while enabled.
public class CFX3_Demo_Translate : MonoBehaviour
{
	public float speed = 30.0f;
	public Vector3 direction = Vector3.forward;

	void Update()
	{
		transform.Translate(direction * speed * Time.deltaTime);
	}
}
