// Stand-in for the Unity engine's animation, sound and particles: Animation and Animator play clips for
// the length the host gives them (a default otherwise), fire the animation events the host attaches and
// may leave the object where the host says a clip ends; AudioSource, ParticleSystem, ParticleEmitter and
// TrailRenderer keep their state. What plays is reported to the host.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }

	public sealed class AnimationEvent
	{
		public float time;
		public string functionName;
		public string stringParameter;
		public float floatParameter;
		public int intParameter;
		public Object objectReferenceParameter;
	}

	public class AnimationClip : Object
	{
		public float length = 1f;
		public WrapMode wrapMode;
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
		internal Vector3? endLocalPosition, endLocalScale, endLocalEuler;
		public void AddEvent(AnimationEvent e) { events.Add(e); }
		public AnimationEvent[] animationEvents { get { return events.ToArray(); } }

		// Fires the events in (from, to] and, at the end, leaves the object where the host said.
		internal void Advance(GameObject target, float from, float to, bool ended)
		{
			foreach (AnimationEvent e in events)
				if (e.time > from && e.time <= to)
					Fire(target, e);
			if (ended)
			{
				if (endLocalPosition.HasValue) target.transform.localPosition = endLocalPosition.Value;
				if (endLocalScale.HasValue) target.transform.localScale = endLocalScale.Value;
				if (endLocalEuler.HasValue) target.transform.localEulerAngles = endLocalEuler.Value;
			}
		}
		static void Fire(GameObject target, AnimationEvent e)
		{
			object arg = e.objectReferenceParameter != null ? e.objectReferenceParameter : !string.IsNullOrEmpty(e.stringParameter) ? (object)e.stringParameter : null;
			foreach (Component c in target.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) World.CallMessage(c, e.functionName, arg, arg != null);
		}
	}

	public sealed class AnimationState
	{
		internal AnimationClip clipValue;
		internal bool playing;
		internal float t;
		public string name { get; internal set; }
		public AnimationClip clip { get { return clipValue; } }
		public float length { get { return clipValue == null ? 0 : clipValue.length; } }
		public float time { get { return t; } set { t = value; } }
		public float normalizedTime { get { return length > 0 ? t / length : 0; } set { t = value * length; } }
		public float speed = 1f;
		public float weight = 1f;
		public WrapMode wrapMode;
		public bool enabled { get { return playing; } set { playing = value; } }
	}

	public class Animation : Behaviour, IEnumerable
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		internal List<AnimationState> states = new List<AnimationState>();
		bool autoPlayed;

		internal override void OnCloned()
		{
			List<AnimationState> copy = new List<AnimationState>();
			foreach (AnimationState s in states) copy.Add(new AnimationState { name = s.name, clipValue = s.clipValue, wrapMode = s.wrapMode, speed = s.speed });
			states = copy;
			autoPlayed = false;
		}

		public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }
		public IEnumerator GetEnumerator() { return states.ToArray().GetEnumerator(); }
		public int GetClipCount() { return states.Count; }
		public void AddClip(AnimationClip c, string newName)
		{
			states.RemoveAll(s => s.name == newName);
			states.Add(new AnimationState { name = newName, clipValue = c, wrapMode = c.wrapMode });
			if (clip == null) clip = c;
		}
		public AnimationClip GetClip(string name) { AnimationState s = this[name]; return s == null ? null : s.clipValue; }

		AnimationState Default
		{
			get
			{
				if (clip == null) return states.Count > 0 ? states[0] : null;
				AnimationState s = states.Find(x => x.clipValue == clip);
				if (s == null) { AddClip(clip, clip.name); s = this[clip.name]; }
				return s;
			}
		}

		public bool Play() { AnimationState s = Default; return s != null && Play(s.name); }
		public bool Play(PlayMode mode) { return Play(); }
		public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
		public bool Play(string animation, PlayMode mode)
		{
			AnimationState s = this[animation];
			if (s == null) { Debug.Log("The animation state " + animation + " could not be played because it couldn't be found!"); return false; }
			foreach (AnimationState o in states) if (o != s) o.playing = false;
			s.playing = true;
			s.t = 0;
			EngineHost.Host.Emit("animation", go.name + " " + animation);
			s.clipValue.Advance(go, -1f, 0f, false);
			return true;
		}
		public void CrossFade(string animation) { Play(animation); }
		public void CrossFade(string animation, float fadeLength) { Play(animation); }
		public AnimationState PlayQueued(string animation) { Play(animation); return this[animation]; }
		public void Stop() { foreach (AnimationState s in states) { s.playing = false; s.t = 0; } }
		public void Stop(string name) { AnimationState s = this[name]; if (s != null) { s.playing = false; s.t = 0; } }
		public void Rewind() { foreach (AnimationState s in states) s.t = 0; }
		public void Sample() { }
		public bool isPlaying { get { return states.Exists(s => s.playing); } }
		public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.playing; }

		internal override void OnEngineEnable(bool on)
		{
			if (on && playAutomatically && !autoPlayed) { autoPlayed = true; Play(); }
		}

		internal override void EngineTick(float dt)
		{
			if (!enabled) return;
			foreach (AnimationState s in states.ToArray())
			{
				if (!s.playing) continue;
				float from = s.t;
				s.t += dt * s.speed;
				WrapMode wm = s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode;
				if (s.t >= s.length)
				{
					if (wm == WrapMode.Loop || wm == WrapMode.PingPong)
					{
						s.clipValue.Advance(go, from, s.length, false);
						s.t = s.length > 0 ? s.t % s.length : 0;
						s.clipValue.Advance(go, -1f, s.t, false);
					}
					else if (wm == WrapMode.ClampForever) { s.clipValue.Advance(go, from, s.length, true); s.t = s.length; }
					else
					{
						s.playing = false;
						s.clipValue.Advance(go, from, s.length, true);
						s.t = 0;
					}
				}
				else s.clipValue.Advance(go, from, s.t, false);
			}
		}
	}

	public class RuntimeAnimatorController : Object
	{
		internal readonly Dictionary<string, AnimationClip> states = new Dictionary<string, AnimationClip>();
		public AnimationClip[] animationClips { get { return new List<AnimationClip>(states.Values).ToArray(); } }
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		public float speed = 1f;
		public bool applyRootMotion;
		internal Dictionary<string, object> parameters = new Dictionary<string, object>();
		internal List<string> triggers = new List<string>();
		AnimationClip current;
		float t;
		string currentName;

		internal override void OnCloned()
		{
			parameters = new Dictionary<string, object>(parameters);
			triggers = new List<string>();
			current = null;
		}

		public void SetTrigger(string name) { triggers.Add(name); Record("trigger " + name); Enter(name); }
		public void ResetTrigger(string name) { triggers.Remove(name); }
		public void SetBool(string name, bool value) { parameters[name] = value; Record(name + "=" + value); if (value) Enter(name); }
		public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && v is bool && (bool)v; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public float GetFloat(string name) { object v; return parameters.TryGetValue(name, out v) && v is float ? (float)v : 0f; }
		public void SetInteger(string name, int value) { parameters[name] = value; Enter(name + "=" + value); }
		public int GetInteger(string name) { object v; return parameters.TryGetValue(name, out v) && v is int ? (int)v : 0; }
		public void Play(string stateName) { Play(stateName, -1, 0f); }
		public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }
		public void Play(string stateName, int layer, float normalizedTime) { Record("play " + stateName); Enter(stateName); }
		public void CrossFade(string stateName, float duration) { Play(stateName); }
		internal string CurrentState { get { return currentName; } }

		void Record(string what) { EngineHost.Host.Emit("animator", go.name + " " + what); }

		// A trigger, bool or state that the host mapped to a clip starts that clip.
		void Enter(string key)
		{
			AnimationClip c;
			if (runtimeAnimatorController == null || !runtimeAnimatorController.states.TryGetValue(key, out c)) return;
			current = c;
			currentName = key;
			t = 0;
			c.Advance(go, -1f, 0f, false);
		}

		internal override void EngineTick(float dt)
		{
			if (!enabled || current == null) return;
			float from = t;
			t += dt * speed;
			if (t >= current.length)
			{
				AnimationClip c = current;
				if (c.wrapMode == WrapMode.Loop) { c.Advance(go, from, c.length, false); t %= Math.Max(c.length, 1e-4f); c.Advance(go, -1f, t, false); }
				else { current = null; c.Advance(go, from, c.length, true); }
			}
			else current.Advance(go, from, t, false);
		}
	}

	public class AudioClip : Object
	{
		public float length { get; internal set; }
		public int samples { get { return (int)(length * frequency); } }
		public int frequency { get { return 44100; } }
		public AudioClip() { length = 1f; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
		public static bool pause;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f, panLevel, minDistance = 1f, maxDistance = 500f;
		public bool loop, mute, playOnAwake = true, ignoreListenerVolume, ignoreListenerPause;
		public int priority = 128;
		internal float remaining;
		internal bool playing, paused;
		bool awakePlayed;

		public bool isPlaying { get { return playing && !paused; } }
		public float time { get { return clip == null ? 0 : clip.length - remaining; } set { if (clip != null) remaining = clip.length - value; } }
		// Play on a paused source resumes it where it was, as Unity does.
		public void Play()
		{
			if (clip == null) return;
			if (paused) { paused = false; return; }
			playing = true;
			remaining = clip.length;
			Report(clip);
		}
		public void Play(ulong delay) { Play(); }
		public void PlayDelayed(float delay) { Play(); }
		public void Stop() { playing = false; paused = false; remaining = 0; }
		public void Pause() { if (playing) paused = true; }
		public void UnPause() { paused = false; }
		public void PlayOneShot(AudioClip c) { PlayOneShot(c, 1f); }
		public void PlayOneShot(AudioClip c, float volumeScale) { if (c != null) Report(c); }
		public static void PlayClipAtPoint(AudioClip c, Vector3 position) { if (c != null) EngineHost.Host.Emit("sound", c.name); }

		void Report(AudioClip c)
		{
			EngineHost.Host.Sounds.Add(c.name);
			EngineHost.Host.Emit("sound", c.name + (mute ? " (muted)" : ""));
		}

		internal override void OnEngineEnable(bool on)
		{
			if (on && playOnAwake && !awakePlayed && clip != null) { awakePlayed = true; Play(); }
			if (!on) playing = false;
		}

		internal override void EngineTick(float dt)
		{
			if (!playing || paused) return;
			remaining -= dt * Math.Abs(pitch);
			if (remaining <= 0)
			{
				if (loop && clip != null && clip.length > 0) remaining += clip.length;
				else { playing = false; remaining = 0; }
			}
		}
	}

	public class ParticleSystem : Component
	{
		public struct Particle
		{
			public Vector3 position { get; set; }
			public Vector3 velocity { get; set; }
			public float lifetime { get; set; }
			public float startLifetime { get; set; }
			public float size { get; set; }
			public float rotation { get; set; }
			public float angularVelocity { get; set; }
			public Color32 color { get; set; }
			public float randomValue { get; set; }
		}

		public float startSpeed = 5f, startLifetime = 5f, startSize = 1f, emissionRate = 10f, duration = 5f, playbackSpeed = 1f, gravityModifier;
		public Color startColor = Color.white;
		public bool loop = true, playOnAwake = true, enableEmission = true;
		internal bool playing;
		internal List<Particle> particles = new List<Particle>();
		float emitAccum, elapsed;
		bool awakePlayed;

		public bool isPlaying { get { return playing; } }
		public bool isStopped { get { return !playing && particles.Count == 0; } }
		public bool isPaused { get; private set; }
		public int particleCount { get { return particles.Count; } }
		public float time { get { return elapsed; } }
		public void Play() { Play(true); }
		public void Play(bool withChildren)
		{
			playing = true; isPaused = false; elapsed = 0;
			if (withChildren) foreach (Transform t in transform) { ParticleSystem ps = t.GetComponent<ParticleSystem>(); if (ps != null) ps.Play(true); }
		}
		public void Stop() { Stop(true); }
		public void Stop(bool withChildren)
		{
			playing = false;
			if (withChildren) foreach (Transform t in transform) { ParticleSystem ps = t.GetComponent<ParticleSystem>(); if (ps != null) ps.Stop(true); }
		}
		public void Pause() { isPaused = true; }
		public void Clear() { particles.Clear(); }
		public void Clear(bool withChildren) { Clear(); }
		public void Emit(int count) { for (int i = 0; i < count; i++) EmitOne(); }
		public void Simulate(float t) { EngineTick(t); }
		public int GetParticles(Particle[] buffer)
		{
			int n = Math.Min(buffer.Length, particles.Count);
			for (int i = 0; i < n; i++) buffer[i] = particles[i];
			return n;
		}
		public void SetParticles(Particle[] buffer, int size)
		{
			particles.Clear();
			for (int i = 0; i < size && i < buffer.Length; i++) particles.Add(buffer[i]);
		}

		void EmitOne()
		{
			particles.Add(new Particle { position = transform.position, velocity = transform.forward * startSpeed, lifetime = startLifetime, startLifetime = startLifetime, size = startSize, color = startColor });
		}

		internal override void OnCloned() { particles = new List<Particle>(); }

		internal override void OnEngineEnable(bool on)
		{
			if (on && playOnAwake && !awakePlayed) { awakePlayed = true; Play(false); }
		}

		internal override void EngineTick(float dt)
		{
			if (isPaused) return;
			dt *= playbackSpeed;
			for (int i = particles.Count - 1; i >= 0; i--)
			{
				Particle p = particles[i];
				float age = p.startLifetime - p.lifetime + dt;
				p.lifetime -= dt;
				if (p.lifetime <= 0 || age >= p.startLifetime) { particles.RemoveAt(i); continue; }
				p.velocity += Physics.gravity * gravityModifier * dt;
				p.position += p.velocity * dt;
				particles[i] = p;
			}
			if (!playing) return;
			elapsed += dt;
			if (!loop && elapsed >= duration) { playing = false; return; }
			if (!enableEmission) return;
			emitAccum += emissionRate * dt;
			while (emitAccum >= 1f && particles.Count < 1000) { emitAccum -= 1f; EmitOne(); }
		}
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color32(Color c)
		{
			return new Color32((byte)(Mathf.Clamp01(c.r) * 255), (byte)(Mathf.Clamp01(c.g) * 255), (byte)(Mathf.Clamp01(c.b) * 255), (byte)(Mathf.Clamp01(c.a) * 255));
		}
		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
		public float minEmission = 10, maxEmission = 10, minEnergy = 1, maxEnergy = 1;
		public int particleCount { get { return emit ? (int)minEmission : 0; } }
		public void Emit() { }
		public void ClearParticles() { }
	}

	public class ParticleAnimator : Component
	{
		public bool autodestruct;
	}

	public class ParticleRenderer : Renderer { }
}
