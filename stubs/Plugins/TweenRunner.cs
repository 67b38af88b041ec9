// Shared by the small working replacements of LeanTween and iTween: the hidden object, kept across
// scene loads, whose Update advances their tweens on the engine's (scaled) frame time.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class TweenStep
{
	internal bool dead;
	// Advances by dt seconds; true when the tween has ended and leaves the list.
	internal abstract bool Step(float dt);
}

internal class TweenRunner : MonoBehaviour
{
	internal readonly List<TweenStep> tweens = new List<TweenStep>();

	void Update()
	{
		float dt = Time.deltaTime;
		foreach (TweenStep t in tweens.ToArray())
		{
			if (t.dead) continue;
			try { if (t.Step(dt)) t.dead = true; }
			catch (Exception ex) { t.dead = true; Debug.LogException(ex); }
		}
		tweens.RemoveAll(t => t.dead);
	}

	// The tweens of the runner with this name, made on first use and again when the engine has lost
	// it (destroyed, or a reset world).
	internal static List<TweenStep> Tweens(string name, ref TweenRunner runner)
	{
		if (runner == null || GameObject.Find(name) != runner.gameObject)
		{
			GameObject go = new GameObject(name);
			UnityEngine.Object.DontDestroyOnLoad(go);
			runner = go.AddComponent<TweenRunner>();
		}
		return runner.tweens;
	}
}
