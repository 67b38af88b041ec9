// Stand-in for the Unity engine's physics, plain: Rigidbody2D and Rigidbody move by velocity, forces
// and gravity each FixedUpdate; overlapping colliders (boxes, circles, spheres, polygons) push solid
// bodies apart and raise OnTriggerEnter2D/Stay2D/Exit2D, OnCollisionEnter2D/Stay2D/Exit2D and the 3D
// OnTriggerEnter/Stay/Exit; Physics2D queries test the same shapes; SpringJoint2D pulls its body toward
// its anchor. Picking for OnMouse* messages goes through here too.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode2D { Force = 0, Impulse = 1 }
	public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

	public class PhysicsMaterial2D : Object
	{
		public float bounciness, friction = 0.4f;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularVelocity;
		public bool isKinematic;
		public float mass = 1f, drag, angularDrag = 0.05f, gravityScale = 1f;
		public bool fixedAngle;
		internal Vector2 force;
		internal float torque;

		public void AddForce(Vector2 f) { AddForce(f, ForceMode2D.Force); }
		public void AddForce(Vector2 f, ForceMode2D mode)
		{
			if (mode == ForceMode2D.Impulse) velocity += f / Math.Max(mass, 1e-4f);
			else force += f;
		}
		public void AddTorque(float t) { AddTorque(t, ForceMode2D.Force); }
		public void AddTorque(float t, ForceMode2D mode)
		{
			if (mode == ForceMode2D.Impulse) angularVelocity += t / Math.Max(mass, 1e-4f) * Mathf.Rad2Deg;
			else torque += t;
		}
		/// <summary>
		/// position is ignored, so no torque results; Unity also turns the body when the force acts
		/// away from its centre of mass.
		/// </summary>
		public void AddForceAtPosition(Vector2 f, Vector2 position) { AddForce(f); }
		public Vector2 position { get { return transform.position; } set { transform.position = new Vector3(value.x, value.y, transform.position.z); } }
		public float rotation { get { return transform.eulerAngles.z; } set { Vector3 e = transform.eulerAngles; transform.eulerAngles = new Vector3(e.x, e.y, value); } }
		/// <summary>
		/// Moves the transform at once; Unity moves the body during the next physics step.
		/// </summary>
		public void MovePosition(Vector2 p) { position = p; }
		public void MoveRotation(float angle) { rotation = angle; }
		/// <summary>
		/// The body never sleeps here: IsSleeping is always false and WakeUp and Sleep do nothing,
		/// unlike Unity, which puts resting bodies to sleep.
		/// </summary>
		public bool IsSleeping() { return false; }
		public void WakeUp() { }
		public void Sleep() { }

		internal void Integrate(float dt)
		{
			// A kinematic body is moved by its script alone: it keeps no velocity to carry into its next fall.
			if (isKinematic) { force = Vector2.zero; torque = 0; velocity = Vector2.zero; angularVelocity = 0; return; }
			velocity += (Physics2D.gravity * gravityScale + force / Math.Max(mass, 1e-4f)) * dt;
			velocity *= 1f / (1f + drag * dt);
			force = Vector2.zero;
			if (!fixedAngle)
			{
				angularVelocity += torque / Math.Max(mass, 1e-4f) * Mathf.Rad2Deg * dt;
				angularVelocity *= 1f / (1f + angularDrag * dt);
				if (Math.Abs(angularVelocity) > 1e-4f) transform.Rotate(0, 0, angularVelocity * dt, Space.World);
			}
			else angularVelocity = 0;
			torque = 0;
			Vector3 p = transform.position;
			transform.position = new Vector3(p.x + velocity.x * dt, p.y + velocity.y * dt, p.z);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool isKinematic, useGravity = true, freezeRotation, detectCollisions = true;
		public float mass = 1f, drag, angularDrag = 0.05f;
		/// <summary>
		/// constraints and freezeRotation are stored but Integrate ignores them, and a body here
		/// never rotates; Unity freezes the axes they name.
		/// </summary>
		public RigidbodyConstraints constraints;
		internal Vector3 force;

		public void AddForce(Vector3 f) { AddForce(f, ForceMode.Force); }
		public void AddForce(Vector3 f, ForceMode mode)
		{
			switch (mode)
			{
				case ForceMode.Impulse: velocity += f / Math.Max(mass, 1e-4f); break;
				case ForceMode.VelocityChange: velocity += f; break;
				case ForceMode.Acceleration: force += f * mass; break;
				default: force += f; break;
			}
		}
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public void MovePosition(Vector3 p) { transform.position = p; }
		public void Sleep() { velocity = Vector3.zero; }
		public void WakeUp() { }

		internal void Integrate(float dt)
		{
			if (isKinematic) { force = Vector3.zero; return; }
			velocity += ((useGravity ? Physics.gravity : Vector3.zero) + force / Math.Max(mass, 1e-4f)) * dt;
			velocity *= 1f / (1f + drag * dt);
			force = Vector3.zero;
			transform.position += velocity * dt;
		}
	}
	public enum RigidbodyConstraints { None = 0, FreezePositionZ = 8, FreezeRotation = 112, FreezeAll = 126 }

	public abstract class Collider2D : Behaviour
	{
		public bool isTrigger;
		public PhysicsMaterial2D sharedMaterial;
		public Vector2 offset;
		public Vector2 center { get { return offset; } set { offset = value; } }
		public Rigidbody2D attachedRigidbody
		{
			get { for (Transform t = transform; t != null; t = t.parent) { Rigidbody2D rb = t.GetComponent<Rigidbody2D>(); if (rb != null) return rb; } return null; }
		}
		public Bounds bounds
		{
			get
			{
				Vector2[] poly = WorldPolygon();
				if (poly == null) { Vector2 c = WorldCenter(); float r = WorldRadius(); return new Bounds(new Vector3(c.x, c.y, transform.position.z), new Vector3(2 * r, 2 * r, 0)); }
				Bounds b = new Bounds(new Vector3(poly[0].x, poly[0].y, transform.position.z), Vector3.zero);
				foreach (Vector2 p in poly) b.Encapsulate(new Vector3(p.x, p.y, transform.position.z));
				return b;
			}
		}
		public bool OverlapPoint(Vector2 point) { return Shapes.Contains(this, point); }
		// A polygon in world space, or null for a circle.
		internal abstract Vector2[] WorldPolygon();
		internal virtual Vector2 WorldCenter() { return transform.TransformPoint(offset); }
		internal virtual float WorldRadius() { return 0; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		internal override Vector2[] WorldPolygon()
		{
			Vector2 h = size * 0.5f;
			Matrix4x4 m = transform.localToWorldMatrix;
			return new Vector2[] {
				m.MultiplyPoint3x4(offset + new Vector2(-h.x, -h.y)), m.MultiplyPoint3x4(offset + new Vector2(h.x, -h.y)),
				m.MultiplyPoint3x4(offset + new Vector2(h.x, h.y)), m.MultiplyPoint3x4(offset + new Vector2(-h.x, h.y)) };
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		internal override Vector2[] WorldPolygon() { return null; }
		internal override float WorldRadius() { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); }
	}

	public class PolygonCollider2D : Collider2D
	{
		Vector2[] pts;
		public Vector2[] points
		{
			get
			{
				if (pts == null)
				{
					SpriteRenderer sr = GetComponent<SpriteRenderer>();
					Vector2 h = sr != null && sr.sprite != null ? (Vector2)(sr.sprite.bounds.size * 0.5f) : new Vector2(0.5f, 0.5f);
					pts = new[] { new Vector2(-h.x, -h.y), new Vector2(h.x, -h.y), new Vector2(h.x, h.y), new Vector2(-h.x, h.y) };
				}
				return pts;
			}
			set { pts = value; }
		}
		public int pathCount { get { return 1; } }
		/// <summary>
		/// index is ignored and the single path is replaced, so pathCount stays 1; Unity keeps a
		/// separate path for each index.
		/// </summary>
		public void SetPath(int index, Vector2[] path) { pts = path; }
		internal override Vector2[] WorldPolygon()
		{
			Vector2[] p = points, r = new Vector2[p.Length];
			for (int i = 0; i < p.Length; i++) r[i] = transform.TransformPoint(p[i] + offset);
			return r;
		}
	}

	/// <summary>
	/// Treated as a closed polygon of its points, so it has an inside that contains points and
	/// overlaps other shapes; a Unity edge collider is an open chain of segments with no inside.
	/// </summary>
	public class EdgeCollider2D : PolygonCollider2D { }

	public abstract class Collider : Behaviour
	{
		public bool isTrigger;
		public Vector3 center;
		public Rigidbody attachedRigidbody
		{
			get { for (Transform t = transform; t != null; t = t.parent) { Rigidbody rb = t.GetComponent<Rigidbody>(); if (rb != null) return rb; } return null; }
		}
		public abstract Bounds bounds { get; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public override Bounds bounds
		{
			get
			{
				Vector3 h = size * 0.5f;
				Bounds b = new Bounds(transform.TransformPoint(center), Vector3.zero);
				for (int i = 0; i < 8; i++)
					b.Encapsulate(transform.TransformPoint(center + new Vector3((i & 1) == 0 ? -h.x : h.x, (i & 2) == 0 ? -h.y : h.y, (i & 4) == 0 ? -h.z : h.z)));
				return b;
			}
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal float WorldRadius() { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); }
		public override Bounds bounds { get { float r = WorldRadius(); return new Bounds(transform.TransformPoint(center), new Vector3(2 * r, 2 * r, 2 * r)); } }
	}

	/// <summary>
	/// Both are tested as boxes of the given size (one unit by default); Unity uses the mesh's and
	/// the capsule's own shape.
	/// </summary>
	public class MeshCollider : BoxCollider { }
	public class CapsuleCollider : BoxCollider { }

	public struct ContactPoint2D
	{
		public Vector2 point { get; internal set; }
		public Vector2 normal { get; internal set; }
		public Collider2D collider { get; internal set; }
		public Collider2D otherCollider { get; internal set; }
	}

	public class Collision2D
	{
		public Collider2D collider { get; internal set; }
		public Rigidbody2D rigidbody { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public ContactPoint2D[] contacts { get; internal set; }
		public Vector2 relativeVelocity { get; internal set; }
		public bool enabled { get { return true; } }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
		public Vector2 point { get; internal set; }
		public Vector2 normal { get; internal set; }
		public float distance { get; internal set; }
		public float fraction { get; internal set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Rigidbody2D rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public abstract class Joint2D : Behaviour
	{
		public Rigidbody2D connectedBody;
		public bool collideConnected;
	}
	public abstract class AnchoredJoint2D : Joint2D
	{
		public Vector2 anchor, connectedAnchor;
	}
	public class SpringJoint2D : AnchoredJoint2D
	{
		public float distance = 0.005f, dampingRatio, frequency = 1f;
		internal void Apply(Rigidbody2D rb, float dt)
		{
			if (rb == null || rb.isKinematic) return;
			Vector2 a = transform.TransformPoint(anchor);
			Vector2 b = connectedBody != null ? (Vector2)connectedBody.transform.TransformPoint(connectedAnchor) : connectedAnchor;
			Vector2 d = a - b;
			float len = d.magnitude;
			if (len < 1e-6f) return;
			Vector2 dir = d / len;
			float f = frequency > 0 ? frequency : 10f;
			float w = 2f * Mathf.PI * f;
			float stretch = len - distance;
			float vAlong = Vector2.Dot(rb.velocity - (connectedBody != null ? connectedBody.velocity : Vector2.zero), dir);
			// Box2D's soft constraint (per unit mass), so that stiff springs stay stable at the fixed step.
			float gamma = 1f / (dt * (2f * dampingRatio * w + dt * w * w));
			// Only this object's body is pushed; the connected body's velocity is read but never
			// changed, whereas in Unity the joint acts on both bodies.
			rb.velocity -= dir * (vAlong + stretch * dt * w * w * gamma) / (1f + gamma);
		}
	}
	/// <summary>
	/// Neither this joint nor HingeJoint2D is applied by Step, which only runs spring joints; in
	/// Unity they constrain their bodies.
	/// </summary>
	public class DistanceJoint2D : AnchoredJoint2D
	{
		public float distance = 1f;
		public bool maxDistanceOnly;
	}
	public class HingeJoint2D : AnchoredJoint2D
	{
		public bool useMotor, useLimits;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2(0, -9.81f);
		public const int AllLayers = -1;
		public const int DefaultRaycastLayers = -5;

		static readonly Dictionary<long, bool> contacts2D = new Dictionary<long, bool>();
		static readonly Dictionary<long, KeyValuePair<Component, Component>> pairs = new Dictionary<long, KeyValuePair<Component, Component>>();
		static readonly HashSet<long> contacts3D = new HashSet<long>();

		internal static void Reset()
		{
			contacts2D.Clear(); contacts3D.Clear(); pairs.Clear();
			gravity = new Vector2(0, -9.81f);
			Physics.gravity = new Vector3(0, -9.81f, 0);
		}

		static long Key(Object a, Object b)
		{
			int x = a.GetInstanceID(), y = b.GetInstanceID();
			if (x > y) { int t = x; x = y; y = t; }
			return ((long)x << 32) | (uint)y;
		}

		static bool Live(Component c) { return !c.destroyed && c.go.activeInHierarchy && (!(c is Behaviour) || ((Behaviour)c).enabled); }

		internal static void Step(float dt)
		{
			List<Rigidbody2D> bodies = new List<Rigidbody2D>();
			List<Rigidbody> bodies3 = new List<Rigidbody>();
			List<Collider2D> cols = new List<Collider2D>();
			List<Collider> cols3 = new List<Collider>();
			List<SpringJoint2D> springs = new List<SpringJoint2D>();
			foreach (Component c in World.engineComponents)
			{
				if (!Live(c)) continue;
				if (c is Rigidbody2D) bodies.Add((Rigidbody2D)c);
				else if (c is Rigidbody) bodies3.Add((Rigidbody)c);
				else if (c is Collider2D) cols.Add((Collider2D)c);
				else if (c is Collider) cols3.Add((Collider)c);
				else if (c is SpringJoint2D) springs.Add((SpringJoint2D)c);
			}
			foreach (SpringJoint2D s in springs) s.Apply(s.GetComponent<Rigidbody2D>(), dt);
			foreach (Rigidbody2D rb in bodies) rb.Integrate(dt);
			foreach (Rigidbody rb in bodies3) rb.Integrate(dt);
			Contacts2D(cols);
			Contacts3D(cols3);
		}

		static void Contacts2D(List<Collider2D> cols)
		{
			HashSet<long> seen = new HashSet<long>(), touching = new HashSet<long>();
			List<KeyValuePair<Collider2D, Rigidbody2D>> withBody = new List<KeyValuePair<Collider2D, Rigidbody2D>>();
			Dictionary<Collider2D, Rigidbody2D> rbOf = new Dictionary<Collider2D, Rigidbody2D>();
			// Each shape's box, once a step: pairs whose boxes lie more than a unit apart (room for the pushes
			// of this step) are not tested shape by shape.
			Dictionary<Collider2D, Bounds> box = new Dictionary<Collider2D, Bounds>();
			foreach (Collider2D c in cols) { Rigidbody2D rb = c.attachedRigidbody; rbOf[c] = rb; box[c] = c.bounds; if (rb != null) withBody.Add(new KeyValuePair<Collider2D, Rigidbody2D>(c, rb)); }
			List<Action> messages = new List<Action>();
			foreach (KeyValuePair<Collider2D, Rigidbody2D> kv in withBody)
			{
				Collider2D a = kv.Key;
				foreach (Collider2D b in cols)
				{
					if (a == b) continue;
					Rigidbody2D ra = kv.Value, rbb = rbOf[b];
					if (rbb == ra) continue;
					long key = Key(a, b);
					if (seen.Contains(key)) continue;
					seen.Add(key);
					bool trigger = a.isTrigger || b.isTrigger;
					bool dynamic = !ra.isKinematic || (rbb != null && !rbb.isKinematic);
					if (!trigger && !dynamic) continue;
					Bounds p = box[a], q = box[b];
					if (p.min.x > q.max.x + 1 || q.min.x > p.max.x + 1 || p.min.y > q.max.y + 1 || q.min.y > p.max.y + 1) continue;
					Vector2 normal; float depth; Vector2 point;
					if (!Shapes.Overlap(a, b, out normal, out depth, out point)) continue;
					touching.Add(key);
					if (!trigger) Separate(a, ra, b, rbb, normal, depth);
					bool was;
					bool existed = contacts2D.TryGetValue(key, out was);
					contacts2D[key] = trigger;
					pairs[key] = new KeyValuePair<Component, Component>(a, b);
					Collider2D ca = a, cb = b; Vector2 n = normal, pt = point; Rigidbody2D rA = ra, rB = rbb;
					// A pair whose collider an earlier message of the step switched off or destroyed hears no more.
					if (trigger)
					{
						// The step they start touching sends Enter, then Stay like every step they touch.
						if (!existed) messages.Add(() => { if (Live(ca) && Live(cb)) { Send(ca, rA, "OnTriggerEnter2D", cb); Send(cb, rB, "OnTriggerEnter2D", ca); } });
						messages.Add(() => { if (Live(ca) && Live(cb)) { Send(ca, rA, "OnTriggerStay2D", cb); Send(cb, rB, "OnTriggerStay2D", ca); } });
					}
					else
					{
						string m = existed ? "OnCollisionStay2D" : "OnCollisionEnter2D";
						messages.Add(() => { if (Live(ca) && Live(cb)) { Send(ca, rA, m, MakeCollision(cb, rB, ca, pt, -n, rA)); Send(cb, rB, m, MakeCollision(ca, rA, cb, pt, n, rB)); } });
					}
				}
			}
			foreach (long key in new List<long>(contacts2D.Keys))
			{
				if (touching.Contains(key)) continue;
				bool trig = contacts2D[key];
				KeyValuePair<Component, Component> p = pairs[key];
				contacts2D.Remove(key);
				pairs.Remove(key);
				Collider2D a = (Collider2D)p.Key, b = (Collider2D)p.Value;
				if (a.destroyed || b.destroyed) continue;
				Rigidbody2D ra = a.attachedRigidbody, rb = b.attachedRigidbody;
				if (trig) messages.Add(() => { Send(a, ra, "OnTriggerExit2D", b); Send(b, rb, "OnTriggerExit2D", a); });
				else messages.Add(() => { Send(a, ra, "OnCollisionExit2D", MakeCollision(b, rb, a, Vector2.zero, Vector2.zero, ra)); Send(b, rb, "OnCollisionExit2D", MakeCollision(a, ra, b, Vector2.zero, Vector2.zero, rb)); });
			}
			foreach (Action m in messages) m();
		}

		static Collision2D MakeCollision(Collider2D other, Rigidbody2D otherRb, Collider2D self, Vector2 point, Vector2 normal, Rigidbody2D selfRb)
		{
			Vector2 rv = (otherRb != null ? otherRb.velocity : Vector2.zero) - (selfRb != null ? selfRb.velocity : Vector2.zero);
			return new Collision2D
			{
				collider = other,
				rigidbody = otherRb,
				relativeVelocity = rv,
				contacts = new[] { new ContactPoint2D { point = point, normal = normal, collider = other, otherCollider = self } }
			};
		}

		// Pushes solid bodies out of each other along the contact normal (from a toward b).
		static void Separate(Collider2D a, Rigidbody2D ra, Collider2D b, Rigidbody2D rb, Vector2 normal, float depth)
		{
			bool ma = ra != null && !ra.isKinematic, mb = rb != null && !rb.isKinematic;
			if (!ma && !mb) return;
			// The material's friction is ignored: only the velocity along the normal changes, so
			// touching bodies slide without losing speed, unlike Unity.
			float bounce = Math.Max(a.sharedMaterial != null ? a.sharedMaterial.bounciness : 0f, b.sharedMaterial != null ? b.sharedMaterial.bounciness : 0f);
			float shareA = ma && mb ? 0.5f : ma ? 1f : 0f, shareB = ma && mb ? 0.5f : mb ? 1f : 0f;
			if (ma)
			{
				ra.transform.position -= (Vector3)(normal * depth * shareA);
				float vn = Vector2.Dot(ra.velocity, normal);
				if (vn > 0) ra.velocity -= normal * vn * (1f + bounce);
			}
			if (mb)
			{
				rb.transform.position += (Vector3)(normal * depth * shareB);
				float vn = Vector2.Dot(rb.velocity, normal);
				if (vn < 0) rb.velocity -= normal * vn * (1f + bounce);
			}
		}

		/// <summary>
		/// Only pairs with a trigger are handled: solid 3D colliders never push bodies apart and
		/// OnCollisionEnter, Stay and Exit are never sent, unlike Unity.
		/// </summary>
		static void Contacts3D(List<Collider> cols)
		{
			HashSet<long> seen = new HashSet<long>();
			List<Action> messages = new List<Action>();
			Dictionary<Collider, Rigidbody> rbOf = new Dictionary<Collider, Rigidbody>();
			foreach (Collider c in cols) rbOf[c] = c.attachedRigidbody;
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
				{
					Collider a = cols[i], b = cols[j];
					if (rbOf[a] == null && rbOf[b] == null) continue;
					if (rbOf[a] != null && rbOf[a] == rbOf[b]) continue;
					if (!a.isTrigger && !b.isTrigger) continue;
					if (!Shapes.Overlap3D(a, b)) continue;
					long key = Key(a, b);
					seen.Add(key);
					pairs[key] = new KeyValuePair<Component, Component>(a, b);
					if (contacts3D.Add(key)) messages.Add(() => { Send(a, rbOf[a], "OnTriggerEnter", b); Send(b, rbOf[b], "OnTriggerEnter", a); });
					messages.Add(() => { Send(a, rbOf[a], "OnTriggerStay", b); Send(b, rbOf[b], "OnTriggerStay", a); });
				}
			foreach (long key in new List<long>(contacts3D))
			{
				if (seen.Contains(key)) continue;
				contacts3D.Remove(key);
				KeyValuePair<Component, Component> p = pairs[key];
				pairs.Remove(key);
				Collider a = (Collider)p.Key, b = (Collider)p.Value;
				if (a.destroyed || b.destroyed) continue;
				messages.Add(() => { Send(a, a.attachedRigidbody, "OnTriggerExit", b); Send(b, b.attachedRigidbody, "OnTriggerExit", a); });
			}
			foreach (Action m in messages) m();
		}

		// To the collider's object and, when it is another, to its rigidbody's object, as Unity sends them.
		static void Send(Component collider, Component body, string message, object arg)
		{
			Send(collider.go, message, arg);
			if (body != null && body.go != collider.go) Send(body.go, message, arg);
		}

		static void Send(GameObject go, string message, object arg)
		{
			if (go.destroyed) return;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.destroyed && mb.awoken) World.CallMessage(mb, message, arg, true);
			}
		}

		static IEnumerable<Collider2D> Colliders(int layerMask)
		{
			foreach (Component c in World.engineComponents.ToArray())
			{
				Collider2D col = c as Collider2D;
				if (col != null && Live(col) && (layerMask & (1 << col.go.layer)) != 0) yield return col;
			}
		}

		public static Collider2D OverlapPoint(Vector2 point) { return OverlapPoint(point, DefaultRaycastLayers); }
		public static Collider2D OverlapPoint(Vector2 point, int layerMask)
		{
			Collider2D best = null;
			foreach (Collider2D c in Colliders(layerMask))
				if (Shapes.Contains(c, point) && (best == null || c.transform.position.z <= best.transform.position.z)) best = c;
			return best;
		}
		public static Collider2D[] OverlapPointAll(Vector2 point)
		{
			List<Collider2D> r = new List<Collider2D>();
			foreach (Collider2D c in Colliders(DefaultRaycastLayers)) if (Shapes.Contains(c, point)) r.Add(c);
			return r.ToArray();
		}
		public static Collider2D OverlapCircle(Vector2 point, float radius) { return OverlapCircle(point, radius, DefaultRaycastLayers); }
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
		{
			foreach (Collider2D c in Colliders(layerMask)) if (Shapes.DistanceTo(c, point) <= radius) return c;
			return null;
		}

		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return Raycast(origin, direction, float.PositiveInfinity, DefaultRaycastLayers); }
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) { return Raycast(origin, direction, distance, DefaultRaycastLayers); }
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			Vector2 dir = direction.normalized;
			RaycastHit2D best = new RaycastHit2D();
			float bestT = float.PositiveInfinity;
			foreach (Collider2D c in Colliders(layerMask))
			{
				float t;
				if (Shapes.RayHit(c, origin, dir, out t) && t <= distance && t < bestT)
				{
					bestT = t;
					// normal is always the reversed ray direction here, while Unity gives the
					// surface normal at the hit point.
					best = new RaycastHit2D { collider = c, point = origin + dir * t, distance = t, fraction = float.IsInfinity(distance) ? 0 : t / Math.Max(distance, 1e-6f), normal = -dir };
				}
			}
			return best;
		}
		public static RaycastHit2D Linecast(Vector2 start, Vector2 end) { return Linecast(start, end, DefaultRaycastLayers); }
		public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
		{
			Vector2 d = end - start;
			return Raycast(start, d.sqrMagnitude < 1e-12f ? Vector2.right : d, d.magnitude, layerMask);
		}

		// The object whose collider is nearest the camera under a screen point, for OnMouse* messages.
		internal static GameObject PickObject(Camera cam, Vector3 screenPoint)
		{
			Ray ray = cam.ScreenPointToRay(screenPoint);
			GameObject best = null;
			float bestD = float.PositiveInfinity;
			foreach (Component c in World.engineComponents.ToArray())
			{
				if (!Live(c) || c.go.layer == 2) continue;
				float d = float.NaN;
				Collider2D c2 = c as Collider2D;
				if (c2 != null)
				{
					float z = c2.transform.position.z;
					if (Math.Abs(ray.direction.z) < 1e-6f) continue;
					float t = (z - ray.origin.z) / ray.direction.z;
					if (t < 0) continue;
					Vector3 p = ray.GetPoint(t);
					if (Shapes.Contains(c2, new Vector2(p.x, p.y))) d = t;
				}
				Collider c3 = c as Collider;
				if (c3 != null) d = Shapes.RayDistance3D(c3, ray);
				if (!float.IsNaN(d) && d < bestD) { bestD = d; best = c.go; }
			}
			return best;
		}
	}

	// Shape tests shared by the contacts, the queries and picking.
	internal static class Shapes
	{
		internal static bool Contains(Collider2D c, Vector2 p)
		{
			Vector2[] poly = c.WorldPolygon();
			if (poly == null) return (p - c.WorldCenter()).magnitude <= c.WorldRadius();
			return InPolygon(poly, p);
		}

		static bool InPolygon(Vector2[] poly, Vector2 p)
		{
			bool inside = false;
			for (int i = 0, j = poly.Length - 1; i < poly.Length; j = i++)
				if ((poly[i].y > p.y) != (poly[j].y > p.y) && p.x < (poly[j].x - poly[i].x) * (p.y - poly[i].y) / (poly[j].y - poly[i].y) + poly[i].x)
					inside = !inside;
			return inside;
		}

		internal static float DistanceTo(Collider2D c, Vector2 p)
		{
			Vector2[] poly = c.WorldPolygon();
			if (poly == null) return Math.Max(0, (p - c.WorldCenter()).magnitude - c.WorldRadius());
			if (InPolygon(poly, p)) return 0;
			float best = float.PositiveInfinity;
			for (int i = 0; i < poly.Length; i++) best = Math.Min(best, (p - Closest(poly[i], poly[(i + 1) % poly.Length], p)).magnitude);
			return best;
		}

		static Vector2 Closest(Vector2 a, Vector2 b, Vector2 p)
		{
			Vector2 ab = b - a;
			float t = ab.sqrMagnitude < 1e-12f ? 0 : Mathf.Clamp01(Vector2.Dot(p - a, ab) / ab.sqrMagnitude);
			return a + ab * t;
		}

		// Overlap of two shapes; normal points from a toward b, depth is the penetration.
		internal static bool Overlap(Collider2D a, Collider2D b, out Vector2 normal, out float depth, out Vector2 point)
		{
			Vector2[] pa = a.WorldPolygon(), pb = b.WorldPolygon();
			normal = Vector2.up; depth = 0; point = Vector2.zero;
			if (pa == null && pb == null)
			{
				Vector2 d = b.WorldCenter() - a.WorldCenter();
				float r = a.WorldRadius() + b.WorldRadius(), m = d.magnitude;
				if (m >= r) return false;
				// Coincident centres part along an angle set by the pair, so that a pile spreads in the plane.
				float turn = (a.GetInstanceID() + b.GetInstanceID()) * 2.4f;
				normal = m > 1e-6f ? d / m : new Vector2(Mathf.Cos(turn), Mathf.Sin(turn));
				depth = r - m;
				point = a.WorldCenter() + normal * a.WorldRadius();
				return true;
			}
			if (pa == null || pb == null)
			{
				bool flip = pa == null;
				Collider2D circle = flip ? a : b;
				Vector2[] poly = flip ? pb : pa;
				Vector2 c = circle.WorldCenter();
				float r = circle.WorldRadius();
				bool inside = InPolygon(poly, c);
				Vector2 best = poly[0]; float bestD = float.PositiveInfinity;
				for (int i = 0; i < poly.Length; i++)
				{
					Vector2 q = Closest(poly[i], poly[(i + 1) % poly.Length], c);
					float d = (q - c).magnitude;
					if (d < bestD) { bestD = d; best = q; }
				}
				if (!inside && bestD >= r) return false;
				Vector2 n = bestD > 1e-6f ? (inside ? (best - c) / bestD : (c - best) / bestD) : Vector2.up;
				// n points from the polygon toward the circle.
				depth = inside ? r + bestD : r - bestD;
				point = best;
				normal = flip ? -n : n;
				return true;
			}
			return Sat(pa, pb, out normal, out depth, out point);
		}

		static bool Sat(Vector2[] pa, Vector2[] pb, out Vector2 normal, out float depth, out Vector2 point)
		{
			normal = Vector2.up; depth = float.PositiveInfinity; point = Vector2.zero;
			foreach (Vector2[] poly in new[] { pa, pb })
				for (int i = 0; i < poly.Length; i++)
				{
					Vector2 e = poly[(i + 1) % poly.Length] - poly[i];
					Vector2 axis = new Vector2(-e.y, e.x).normalized;
					if (axis.sqrMagnitude < 0.5f) continue;
					float minA, maxA, minB, maxB;
					Project(pa, axis, out minA, out maxA);
					Project(pb, axis, out minB, out maxB);
					float o = Math.Min(maxA, maxB) - Math.Max(minA, minB);
					if (o <= 0) return false;
					if (o < depth) { depth = o; normal = (minB + maxB) > (minA + maxA) ? axis : -axis; }
				}
			Vector2 ca = Vector2.zero, cb = Vector2.zero;
			foreach (Vector2 p in pa) ca += p;
			foreach (Vector2 p in pb) cb += p;
			point = (ca / pa.Length + cb / pb.Length) * 0.5f;
			return true;
		}

		static void Project(Vector2[] poly, Vector2 axis, out float min, out float max)
		{
			min = float.PositiveInfinity; max = float.NegativeInfinity;
			foreach (Vector2 p in poly) { float d = Vector2.Dot(p, axis); min = Math.Min(min, d); max = Math.Max(max, d); }
		}

		internal static bool RayHit(Collider2D c, Vector2 o, Vector2 dir, out float t)
		{
			t = 0;
			if (Contains(c, o)) return true;
			Vector2[] poly = c.WorldPolygon();
			if (poly == null)
			{
				Vector2 m = o - c.WorldCenter();
				float r = c.WorldRadius(), bq = Vector2.Dot(m, dir), cq = m.sqrMagnitude - r * r, disc = bq * bq - cq;
				if (disc < 0) return false;
				t = -bq - (float)Math.Sqrt(disc);
				return t >= 0;
			}
			float best = float.PositiveInfinity;
			for (int i = 0; i < poly.Length; i++)
			{
				Vector2 a = poly[i], e = poly[(i + 1) % poly.Length] - a;
				float den = dir.x * e.y - dir.y * e.x;
				if (Math.Abs(den) < 1e-9f) continue;
				Vector2 ao = a - o;
				float s = (ao.x * e.y - ao.y * e.x) / den, u = (ao.x * dir.y - ao.y * dir.x) / den;
				if (s >= 0 && u >= 0 && u <= 1) best = Math.Min(best, s);
			}
			t = best;
			return !float.IsInfinity(best);
		}

		internal static bool Overlap3D(Collider a, Collider b)
		{
			SphereCollider sa = a as SphereCollider, sb = b as SphereCollider;
			if (sa != null && sb != null) return (a.bounds.center - b.bounds.center).magnitude < sa.WorldRadius() + sb.WorldRadius();
			if (sa != null || sb != null)
			{
				SphereCollider s = sa ?? sb;
				Bounds box = (sa != null ? b : a).bounds;
				Vector3 c = s.bounds.center, q = Vector3.Max(box.min, Vector3.Min(c, box.max));
				return (q - c).magnitude < s.WorldRadius();
			}
			// Boxes, and mesh or capsule colliders, are compared by their world-axis bounds, so a
			// rotated box overlaps across its whole bounding box; Unity tests the rotated shape.
			return a.bounds.Intersects(b.bounds);
		}

		internal static float RayDistance3D(Collider c, Ray ray)
		{
			SphereCollider s = c as SphereCollider;
			if (s != null)
			{
				Vector3 m = ray.origin - s.bounds.center;
				float r = s.WorldRadius(), bq = Vector3.Dot(m, ray.direction), cq = m.sqrMagnitude - r * r, disc = bq * bq - cq;
				if (disc < 0) return float.NaN;
				float t = -bq - (float)Math.Sqrt(disc);
				return t >= 0 ? t : (cq <= 0 ? 0 : float.NaN);
			}
			Bounds bb = c.bounds;
			float tmin = 0, tmax = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float o = ray.origin[i], d = ray.direction[i], lo = bb.min[i], hi = bb.max[i];
				if (Math.Abs(d) < 1e-9f) { if (o < lo || o > hi) return float.NaN; continue; }
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
				tmin = Math.Max(tmin, t1); tmax = Math.Min(tmax, t2);
				if (tmin > tmax) return float.NaN;
			}
			return tmin;
		}
	}
}
