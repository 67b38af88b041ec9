// A small working replacement of the LeanTween library, written from the project's callers: one tween, its settings (chainable) and its step.
using System;
using UnityEngine;

public class LTDescr : TweenStep
{
	internal enum Kind { Move, MoveX, MoveY, Scale, ScaleX, Rotate, RotateLocal, RotateZ, RotateAround, Alpha, Value, RectMove, RectScale, RectAlpha, RectRotate }

	public int id;
	internal GameObject target;
	internal LTRect ltRect;
	internal Kind kind;
	internal Vector3 from, to, axis;
	internal float time, delay, passed, lastAngle;
	internal LeanTweenType ease = LeanTweenType.linear;
	internal bool pingPong, repeatSet, started, paused;
	internal int loops = 1;
	internal Action onComplete;
	internal Action<float> onValue;

	public LTDescr setDelay(float delay) { this.delay = delay; return this; }
	public LTDescr setEase(LeanTweenType ease) { this.ease = ease; return this; }
	// Back and forth; forever unless setRepeat gives the number of round trips.
	public LTDescr setLoopPingPong() { pingPong = true; if (!repeatSet) loops = -1; return this; }
	// How many times it plays (a round trip each when ping-pong); -1 is forever.
	public LTDescr setRepeat(int repeat) { loops = repeat; repeatSet = true; return this; }
	public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }
	public LTDescr pause() { paused = true; return this; }
	public LTDescr resume() { paused = false; return this; }

	// Ends when it has played out or its object is gone.
	internal override bool Step(float dt)
	{
		if (dead) return true;
		if (ltRect == null && target == null) return true;
		if (paused) return false;
		if (!started)
		{
			delay -= dt;
			if (delay > 1e-5f) return false;
			dt = Math.Max(0f, -delay);
			delay = 0f;
			started = true;
			Begin();
		}
		passed += dt;
		float play = pingPong ? 2f * time : time;
		while (passed >= play - 1e-5f)
		{
			if (loops >= 0 && --loops <= 0 || play <= 0f)
			{
				Apply(pingPong ? 0f : 1f);
				dead = true;
				if (onComplete != null) onComplete();
				return true;
			}
			passed -= play;
		}
		float r = passed / time;
		if (r > 1f) r = 2f - r;
		Apply(r);
		return false;
	}

	// Reads the start value when the tween starts, after its delay.
	void Begin()
	{
		Transform t = target == null ? null : target.transform;
		switch (kind)
		{
			case Kind.Move: from = t.position; break;
			case Kind.MoveX: from = new Vector3(t.position.x, 0, 0); break;
			case Kind.MoveY: from = new Vector3(t.position.y, 0, 0); break;
			case Kind.Scale: from = t.localScale; break;
			case Kind.ScaleX: from = new Vector3(t.localScale.x, 0, 0); break;
			case Kind.Rotate: from = t.eulerAngles; to = Nearest(from, to); break;
			case Kind.RotateLocal: from = t.localEulerAngles; to = Nearest(from, to); break;
			case Kind.RotateZ: from = new Vector3(t.localEulerAngles.z, 0, 0); to = Nearest(from, to); break;
			case Kind.RotateAround: from = Vector3.zero; lastAngle = 0f; break;
			case Kind.Alpha: from = new Vector3(ReadAlpha(target), 0, 0); break;
			case Kind.RectMove: from = new Vector3(ltRect.rect.x, ltRect.rect.y, 0); break;
			case Kind.RectScale: from = new Vector3(ltRect.rect.width, ltRect.rect.height, 0); break;
			case Kind.RectAlpha: from = new Vector3(ltRect.alpha, 0, 0); break;
			case Kind.RectRotate: from = new Vector3(ltRect.rotation, 0, 0); break;
		}
	}

	// Turns each angle of the target the short way round from the start.
	static Vector3 Nearest(Vector3 a, Vector3 b) { return new Vector3(a.x + Delta(a.x, b.x), a.y + Delta(a.y, b.y), a.z + Delta(a.z, b.z)); }
	static float Delta(float a, float b)
	{
		float d = (b - a) % 360f;
		if (d > 180f) d -= 360f;
		if (d < -180f) d += 360f;
		return d;
	}

	void Apply(float ratio)
	{
		float e = LeanTweenEase.Apply(ease, ratio);
		Vector3 v = from + (to - from) * e;
		Transform t = target == null ? null : target.transform;
		switch (kind)
		{
			case Kind.Move: t.position = v; break;
			case Kind.MoveX: t.position = new Vector3(v.x, t.position.y, t.position.z); break;
			case Kind.MoveY: t.position = new Vector3(t.position.x, v.x, t.position.z); break;
			case Kind.Scale: t.localScale = v; break;
			case Kind.ScaleX: t.localScale = new Vector3(v.x, t.localScale.y, t.localScale.z); break;
			case Kind.Rotate: t.eulerAngles = v; break;
			case Kind.RotateLocal: t.localEulerAngles = v; break;
			case Kind.RotateZ: { Vector3 a = t.localEulerAngles; t.localEulerAngles = new Vector3(a.x, a.y, v.x); break; }
			case Kind.RotateAround: t.Rotate(axis, v.x - lastAngle); lastAngle = v.x; break;
			case Kind.Alpha: WriteAlpha(target, v.x); break;
			case Kind.Value: onValue(v.x); break;
			case Kind.RectMove: ltRect.rect.x = v.x; ltRect.rect.y = v.y; break;
			case Kind.RectScale: ltRect.rect.width = v.x; ltRect.rect.height = v.y; break;
			case Kind.RectAlpha: ltRect.alpha = v.x; break;
			case Kind.RectRotate: ltRect.rotation = v.x; break;
		}
	}

	// The object's own colour: its SpriteRenderer, its TextMesh, else its renderer's material.
	static float ReadAlpha(GameObject go)
	{
		SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
		if (sr != null) return sr.color.a;
		TextMesh tm = go.GetComponent<TextMesh>();
		if (tm != null) return tm.color.a;
		Renderer r = go.renderer;
		return r != null ? r.material.color.a : 1f;
	}
	static void WriteAlpha(GameObject go, float a)
	{
		SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
		TextMesh tm = go.GetComponent<TextMesh>();
		if (sr != null) { Color c = sr.color; c.a = a; sr.color = c; }
		if (tm != null) { Color c = tm.color; c.a = a; tm.color = c; }
		if (sr == null && tm == null && go.renderer != null) { Color c = go.renderer.material.color; c.a = a; go.renderer.material.color = c; }
	}
}
