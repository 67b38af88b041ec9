// A small working replacement of the iTween library, written from the project's callers: MoveTo (to a position or along a path) and ScaleTo, driven by a Hashtable of settings.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A plain class whose tweens run from one shared hidden object, whereas the library's iTween is a
/// MonoBehaviour added to the moving object for each tween, so no iTween component ever appears on
/// the target here.
/// </summary>
public class iTween
{
	/// <summary>
	/// Only two of iTween's many ease curves exist here, so any other name given as "easetype"
	/// fails Enum.TryParse in Start and the tween stays linear.
	/// </summary>
	public enum EaseType { linear, easeOutSine }

	const string RunnerName = "~iTween";
	static TweenRunner runner;

	// One MoveTo or ScaleTo: the way from its start (read after the delay) through its points.
	class Tween : TweenStep
	{
		internal GameObject target, onUpdateTarget, onCompleteTarget;
		internal bool scale, started;
		internal Vector3[] given, points;
		internal float[] upTo;
		internal float time = 1f, speed, delay, passed, length;
		/// <summary>
		/// Linear by default here, while iTween's own default ease is easeOutExpo.
		/// </summary>
		internal EaseType ease = EaseType.linear;
		internal string loop = "none", onUpdate, onComplete;
		internal object onUpdateParams, onCompleteParams;

		internal override bool Step(float dt) { Advance(dt); return dead; }

		void Advance(float dt)
		{
			if (target == null) { dead = true; return; }
			if (!started)
			{
				delay -= dt;
				if (delay > 1e-5f) return;
				dt = Math.Max(0f, -delay);
				started = true;
				Begin();
			}
			passed += dt;
			if (loop == "none" || time <= 0f)
			{
				if (passed < time - 1e-5f) { Apply(passed / time); Send(onUpdate, onUpdateParams, onUpdateTarget); return; }
				Apply(1f);
				dead = true;
				Send(onUpdate, onUpdateParams, onUpdateTarget);
				Send(onComplete, onCompleteParams, onCompleteTarget);
				return;
			}
			if (loop == "pingpong")
			{
				passed %= 2f * time;
				Apply(passed <= time ? passed / time : 2f - passed / time);
			}
			else { passed %= time; Apply(passed / time); }
			Send(onUpdate, onUpdateParams, onUpdateTarget);
		}

		void Begin()
		{
			Transform t = target.transform;
			Vector3 at = scale ? t.localScale : t.position;
			List<Vector3> way = new List<Vector3> { at };
			if (given != null) foreach (Vector3 p in given) { if (way.Count > 1 || (p - at).sqrMagnitude > 1e-8f) way.Add(p); }
			points = way.ToArray();
			upTo = new float[points.Length];
			for (int i = 1; i < points.Length; i++) upTo[i] = upTo[i - 1] + (points[i] - points[i - 1]).magnitude;
			length = upTo[points.Length - 1];
			if (speed > 0f) time = length / speed;
		}

		// Places the object at the eased share of the way's length.
		void Apply(float ratio)
		{
			float e = ease == EaseType.easeOutSine ? (float)Math.Sin(ratio * Math.PI / 2) : ratio;
			Vector3 v = points[points.Length - 1];
			if (points.Length > 1 && length > 0f)
			{
				// The path points are joined by straight segments here, where iTween runs a curved
				// (Catmull-Rom) spline through them.
				float d = e * length;
				int i = 1;
				while (i < points.Length - 1 && upTo[i] < d) i++;
				float seg = upTo[i] - upTo[i - 1];
				v = seg <= 0f ? points[i] : points[i - 1] + (points[i] - points[i - 1]) * ((d - upTo[i - 1]) / seg);
			}
			if (scale) target.transform.localScale = v; else target.transform.position = v;
		}

		void Send(string method, object arg, GameObject to)
		{
			if (string.IsNullOrEmpty(method)) return;
			GameObject receiver = ReferenceEquals(to, null) ? target : to;
			if (receiver != null) receiver.SendMessage(method, arg, SendMessageOptions.DontRequireReceiver);
		}
	}

	static List<TweenStep> Tweens { get { return TweenRunner.Tweens(RunnerName, ref runner); } }

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		// An odd number of arguments silently drops the last one here, where iTween logs an error
		// and returns null.
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	// Keys are matched whatever their case ("onComplete", "oncomplete").
	static object Get(Hashtable args, string key)
	{
		foreach (DictionaryEntry e in args) if (string.Equals(e.Key as string, key, StringComparison.OrdinalIgnoreCase)) return e.Value;
		return null;
	}

	static void Start(GameObject target, Hashtable args, bool scale, Vector3[] way)
	{
		if (target == null) return;
		Tween t = new Tween { target = target, scale = scale, given = (Vector3[])way.Clone() };
		object v;
		if ((v = Get(args, "time")) != null) t.time = Convert.ToSingle(v);
		if ((v = Get(args, "speed")) != null) t.speed = Convert.ToSingle(v);
		if ((v = Get(args, "delay")) != null) t.delay = Convert.ToSingle(v);
		EaseType ease;
		if ((v = Get(args, "easetype")) != null && Enum.TryParse(v.ToString(), true, out ease)) t.ease = ease;
		if ((v = Get(args, "looptype")) != null) t.loop = v.ToString().ToLowerInvariant();
		t.onUpdate = Get(args, "onupdate") as string;
		t.onUpdateParams = Get(args, "onupdateparams");
		t.onUpdateTarget = Get(args, "onupdatetarget") as GameObject;
		t.onComplete = Get(args, "oncomplete") as string;
		t.onCompleteParams = Get(args, "oncompleteparams");
		t.onCompleteTarget = Get(args, "oncompletetarget") as GameObject;
		List<TweenStep> all = Tweens;
		// A new move (or scale) on an object replaces the one it is running.
		foreach (Tween o in all) if (ReferenceEquals(o.target, target) && o.scale == scale) o.dead = true;
		all.Add(t);
	}

	// To "position" (Vector3) or along "path" (Vector3[]), over "time" or at "speed" units a second.
	public static void MoveTo(GameObject target, Hashtable args)
	{
		// Only "path" and "position" decide the destination here; iTween's "x", "y", "z",
		// "islocal" and "orienttopath" keys are ignored, and the move is always in world space.
		object path = Get(args, "path");
		Start(target, args, false, path is Vector3[] ? (Vector3[])path : new[] { To(Get(args, "position")) });
	}

	// To "scale" (Vector3), as localScale.
	public static void ScaleTo(GameObject target, Hashtable args) { Start(target, args, true, new[] { To(Get(args, "scale")) }); }
	/// <summary>
	/// A Transform given as "position" or "scale", which iTween accepts, throws here like any other
	/// value that is not a Vector3 or Vector2.
	/// </summary>
	static Vector3 To(object v)
	{
		if (v is Vector3) return (Vector3)v;
		if (v is Vector2) return (Vector2)v;
		throw new ArgumentException("iTween: missing or wrong target value " + v);
	}

	public static void Stop(GameObject target)
	{
		foreach (Tween t in Tweens) if (ReferenceEquals(t.target, target)) t.dead = true;
	}
}
