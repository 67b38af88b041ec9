// A small working replacement of the LeanTween library, written from the project's callers: a GUI rectangle that tweens can move, scale, fade and turn.
using UnityEngine;

public class LTRect
{
	public Rect rect;
	public float alpha = 1f;
	public float rotation;

	public LTRect(float x, float y, float width, float height) { rect = new Rect(x, y, width, height); }
	public LTRect(float x, float y, float width, float height, float alpha) : this(x, y, width, height) { this.alpha = alpha; }
	public LTRect(float x, float y, float width, float height, float alpha, float rotation) : this(x, y, width, height, alpha) { this.rotation = rotation; }
}
