// Stand-in for the Unity serializer's part in Instantiate and in objects built from scene or prefab
// data: which fields are serialized, the empty values it gives null ones, and the deep copy with
// references inside the copied hierarchy pointing into the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	internal static class Serializer
	{
		static readonly object Skip = new object();
		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
		const BindingFlags Inst = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		static bool IsEngineType(Type t) { return t.Assembly == typeof(Object).Assembly; }

		static bool IsBaseStop(Type t)
		{
			return t == typeof(MonoBehaviour) || t == typeof(Behaviour) || t == typeof(Component) || t == typeof(Object) || t == typeof(object) || t == typeof(ValueType);
		}

		// The fields Unity would serialize (scripts and [Serializable] classes), or every field of an engine type.
		internal static FieldInfo[] Fields(Type type)
		{
			lock (fieldCache)
			{
				FieldInfo[] r;
				if (fieldCache.TryGetValue(type, out r)) return r;
				List<FieldInfo> list = new List<FieldInfo>();
				for (Type t = type; t != null && !IsBaseStop(t); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(Inst))
					{
						if (f.IsStatic || f.IsLiteral) continue;
						if (IsEngineType(t)) { list.Add(f); continue; }
						if (f.IsInitOnly || f.IsNotSerialized) continue;
						if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
						if (!SerializableType(f.FieldType)) continue;
						list.Add(f);
					}
				return fieldCache[type] = list.ToArray();
			}
		}

		static bool SerializableType(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
			if (typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && SerializableElement(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return SerializableElement(t.GetGenericArguments()[0]);
			if (IsEngineType(t)) return t.IsValueType || t == typeof(GUIStyle) || t == typeof(GUIStyleState) || t == typeof(RectOffset);
			if (t.IsAbstract || t.IsInterface || t.IsGenericType || typeof(Delegate).IsAssignableFrom(t)) return false;
			return t.IsDefined(typeof(SerializableAttribute), false);
		}

		static bool SerializableElement(Type t)
		{
			return !t.IsArray && !(t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) && SerializableType(t);
		}

		static bool NeedsInstance(Type t)
		{
			return !t.IsValueType && t != typeof(string) && !typeof(Object).IsAssignableFrom(t) && !t.IsArray
				&& !(t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>));
		}

		static object New(Type t)
		{
			try { return Activator.CreateInstance(t, true); }
			catch (MissingMethodException) { return RuntimeHelpers.GetUninitializedObject(t); }
		}

		// What the serializer gives a script's fields that scene or prefab data leaves empty.
		internal static void FillDefaults(object target) { FillDefaults(target, 0); }

		static void FillDefaults(object target, int depth)
		{
			if (depth > 7 || IsEngineType(target.GetType())) return;
			foreach (FieldInfo f in Fields(target.GetType()))
			{
				Type t = f.FieldType;
				object v = f.GetValue(target);
				if (v != null)
				{
					if (NeedsInstance(t) && !IsEngineType(t)) FillDefaults(v, depth + 1);
					continue;
				}
				if (t == typeof(string)) f.SetValue(target, "");
				else if (t.IsArray) f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(target, New(t));
				else if (NeedsInstance(t))
				{
					object n = New(t);
					FillDefaults(n, depth + 1);
					f.SetValue(target, n);
				}
			}
		}

		internal static GameObject CloneHierarchy(GameObject src, Dictionary<Object, Object> map)
		{
			List<Transform> all = src.tr.AllInHierarchy();
			foreach (Transform t in all)
			{
				GameObject ng = new GameObject(t.go.name);
				ng.tag = t.go.tag;
				ng.layer = t.go.layer;
				ng.selfActive = t.go.selfActive;
				map[t.go] = ng;
				map[t] = ng.tr;
				if (t == src.tr)
				{
					ng.tr.lp = t.position; ng.tr.lr = t.rotation; ng.tr.ls = t.ls;
				}
				else
				{
					ng.tr.lp = t.lp; ng.tr.lr = t.lr; ng.tr.ls = t.ls;
					Transform p = (Transform)map[t.par];
					ng.tr.par = p;
					p.children.Add(ng.tr);
				}
			}
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			foreach (Transform t in all)
			{
				GameObject ng = (GameObject)map[t.go];
				foreach (Component c in t.go.components)
				{
					if (c is Transform || c.destroyed) continue;
					Component nc = (Component)New(c.GetType());
					nc.go = ng;
					ng.components.Add(nc);
					map[c] = nc;
					pairs.Add(new KeyValuePair<Component, Component>(c, nc));
				}
			}
			foreach (KeyValuePair<Component, Component> p in pairs)
			{
				CopyFields(p.Key, p.Value, map, 0);
				Behaviour sb = p.Key as Behaviour;
				if (sb != null) ((Behaviour)p.Value).enabledValue = sb.enabledValue;
				p.Value.OnCloned();
			}
			GameObject root = (GameObject)map[src];
			if (root.live) foreach (KeyValuePair<Component, Component> p in pairs) World.Register(p.Value);
			return root;
		}

		static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth)
		{
			foreach (FieldInfo f in Fields(src.GetType()))
			{
				object v = CloneValue(f.GetValue(src), map, depth, IsEngineType(f.DeclaringType));
				if (v != Skip) f.SetValue(dst, v);
			}
		}

		static object CloneValue(object v, Dictionary<Object, Object> map, int depth, bool engine)
		{
			if (v == null) return null;
			Object o = v as Object;
			if (!ReferenceEquals(o, null)) { Object r; return map.TryGetValue(o, out r) ? r : o; }
			Type t = v.GetType();
			if (t.IsValueType || t == typeof(string)) return v;
			// Past a nesting depth of 8, a script's nested value is left out without a warning and
			// an engine type's value is shared rather than copied, unlike Unity, which stops at a
			// depth of 10 and logs a warning.
			if (depth > 8) return engine ? v : Skip;
			Array a = v as Array;
			if (a != null)
			{
				Array na = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) { object e = CloneValue(a.GetValue(i), map, depth + 1, engine); na.SetValue(e == Skip ? null : e, i); }
				return na;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList nl = (IList)New(t);
				foreach (object e in (IList)v) { object ne = CloneValue(e, map, depth + 1, engine); nl.Add(ne == Skip ? null : ne); }
				return nl;
			}
			if (v is IDictionary)
			{
				if (!engine) return Skip;
				IDictionary nd = (IDictionary)New(t);
				foreach (DictionaryEntry e in (IDictionary)v) nd[e.Key] = CloneValue(e.Value, map, depth + 1, true);
				return nd;
			}
			if (v is Delegate) return engine ? v : Skip;
			if (IsEngineType(t) || t.IsDefined(typeof(SerializableAttribute), false))
			{
				object n = New(t);
				CopyFields(v, n, map, depth + 1);
				return n;
			}
			return engine ? v : Skip;
		}

		// Instantiate of an asset (a material, a texture): a copy with its own identity.
		internal static object CloneAsset(Object original)
		{
			Object n = (Object)New(original.GetType());
			CopyFields(original, n, new Dictionary<Object, Object>(), 0);
			return n;
		}
	}
}
