// A small working replacement of the LeanTween library, written from the project's callers: the static calls that start, pause and cancel tweens.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LeanTween
{
	const string RunnerName = "~LeanTween";
	static TweenRunner runner;
	static int lastId;

	static List<TweenStep> Tweens { get { return TweenRunner.Tweens(RunnerName, ref runner); } }

	static LTDescr Add(GameObject go, LTRect r, LTDescr.Kind kind, Vector3 to, float time)
	{
		LTDescr d = new LTDescr { id = ++lastId, target = go, ltRect = r, kind = kind, to = to, time = time };
		// Tweens pile up here without limit, unlike LeanTween, whose tween slots are fixed when it
		// is initialised and which logs an error once they run out.
		Tweens.Add(d);
		return d;
	}
	static Vector3 X(float x) { return new Vector3(x, 0, 0); }

	public static LTDescr move(GameObject gameObject, Vector3 to, float time) { return Add(gameObject, null, LTDescr.Kind.Move, to, time); }
	public static LTDescr move(LTRect ltRect, Vector2 to, float time) { return Add(null, ltRect, LTDescr.Kind.RectMove, to, time); }
	public static LTDescr moveX(GameObject gameObject, float to, float time) { return Add(gameObject, null, LTDescr.Kind.MoveX, X(to), time); }
	public static LTDescr moveY(GameObject gameObject, float to, float time) { return Add(gameObject, null, LTDescr.Kind.MoveY, X(to), time); }
	public static LTDescr scale(GameObject gameObject, Vector3 to, float time) { return Add(gameObject, null, LTDescr.Kind.Scale, to, time); }
	public static LTDescr scale(LTRect ltRect, Vector2 to, float time) { return Add(null, ltRect, LTDescr.Kind.RectScale, to, time); }
	public static LTDescr scaleX(GameObject gameObject, float to, float time) { return Add(gameObject, null, LTDescr.Kind.ScaleX, X(to), time); }
	// Euler angles (world), each turned the short way round.
	public static LTDescr rotate(GameObject gameObject, Vector3 to, float time) { return Add(gameObject, null, LTDescr.Kind.Rotate, to, time); }
	// Degrees, as many as given (360 is a full turn).
	public static LTDescr rotate(LTRect ltRect, float to, float time) { return Add(null, ltRect, LTDescr.Kind.RectRotate, X(to), time); }
	public static LTDescr rotateLocal(GameObject gameObject, Vector3 to, float time) { return Add(gameObject, null, LTDescr.Kind.RotateLocal, to, time); }
	public static LTDescr rotateZ(GameObject gameObject, float to, float time) { return Add(gameObject, null, LTDescr.Kind.RotateZ, X(to), time); }
	// Turns the object about its own axis by the given degrees (720 is two turns).
	public static LTDescr rotateAround(GameObject gameObject, Vector3 axis, float add, float time)
	{
		LTDescr d = Add(gameObject, null, LTDescr.Kind.RotateAround, X(add), time);
		d.axis = axis;
		return d;
	}
	public static LTDescr alpha(GameObject gameObject, float to, float time) { return Add(gameObject, null, LTDescr.Kind.Alpha, X(to), time); }
	public static LTDescr alpha(LTRect ltRect, float to, float time) { return Add(null, ltRect, LTDescr.Kind.RectAlpha, X(to), time); }
	public static LTDescr value(GameObject gameObject, Action<float> callOnUpdate, float from, float to, float time)
	{
		LTDescr d = Add(gameObject, null, LTDescr.Kind.Value, X(to), time);
		d.from = X(from);
		d.onValue = callOnUpdate;
		return d;
	}

	public static void cancel(GameObject gameObject)
	{
		foreach (LTDescr d in Tweens) if (!d.dead && d.ltRect == null && ReferenceEquals(d.target, gameObject)) d.dead = true;
	}
	public static void cancel(GameObject gameObject, int uniqueId)
	{
		foreach (LTDescr d in Tweens) if (d.id == uniqueId && ReferenceEquals(d.target, gameObject)) d.dead = true;
	}
	public static bool isTweening(GameObject gameObject)
	{
		foreach (LTDescr d in Tweens) if (!d.dead && d.ltRect == null && ReferenceEquals(d.target, gameObject) && gameObject != null) return true;
		return false;
	}
	public static void pause(int id)
	{
		foreach (LTDescr d in Tweens) if (d.id == id) d.paused = true;
	}
}
