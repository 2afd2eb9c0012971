// Stand-in for UnityEngine.Object: names, the destroyed-equals-null rule, Instantiate (deep clone
// of a GameObject tree with references repointed into the clone), Destroy, DontDestroyOnLoad, FindObjectOfType.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string _name = "";
		internal bool destroyed;
		static int nextId = 1;
		readonly int id = nextId++;

		public virtual string name { get { return _name; } set { _name = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && destroyed; }
		public override int GetHashCode() { return id; }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static Object Instantiate(Object original) { return Clone(original, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Clone(original, t => { t.position = position; t.rotation = rotation; });
		}

		static Object Clone(Object original, Action<Transform> place)
		{
			if (IsNull(original)) throw new ArgumentException("The thing you want to instantiate is null.");
			GameObject src = original is GameObject ? (GameObject)original : ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			Engine.building++;
			GameObject copy;
			try { copy = CopyTree(src, null, map); }
			finally { Engine.building--; }
			foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			copy.name = src.name + "(Clone)";
			if (place != null) place(copy.transform);
			if (copy.activeSelf) Engine.Activate(copy);
			return (Object)map[original];
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(src.name);
			map[src] = copy;
			map[src.transform] = copy.transform;
			copy.tag = src.tag;
			copy.layer = src.layer;
			copy.selfActive = src.selfActive;
			Transform t = copy.transform;
			if (parent != null) t.SetParentRaw(parent);
			t.localPosition = src.transform.localPosition;
			t.localRotation = src.transform.localRotation;
			t.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				Component cc = copy.AddComponent(c.GetType());
				if (c is Behaviour) ((Behaviour)cc).enabledRaw = ((Behaviour)c).enabled;
				map[c] = cc;
			}
			foreach (Transform child in src.transform.children)
				CopyTree(child.gameObject, t, map);
			return copy;
		}

		// Copies the fields Unity serializes (public or [SerializeField]); other fields keep their initial values.
		// The stand-in's own components copy all their state.
		internal static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			bool engineType = from.GetType().Assembly == typeof(Object).Assembly;
			for (Type type = from.GetType(); type != null && type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component) && type != typeof(object); type = type.BaseType)
			{
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute))) continue;
					if (!engineType && !f.IsPublic && !f.IsDefined(typeof(SerializeField))) continue;
					if (!engineType && !Serializable(f.FieldType)) continue;
					f.SetValue(to, CopyValue(f.GetValue(from), map));
				}
			}
		}

		static bool Serializable(Type t)
		{
			if (t.IsArray) return Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsDefined(typeof(SerializableAttribute), false);
		}

		static object CopyValue(object v, Dictionary<object, object> map)
		{
			// Unity never keeps null in a serialized field of a plain [Serializable] class and
			// gives the clone a new default instance; here null stays null.
			if (v == null) return null;
			object mapped;
			if (v is Object) return map.TryGetValue(v, out mapped) ? mapped : v;
			Type t = v.GetType();
			if (t.IsValueType || v is string || v is Delegate) return v;
			// Unity serializes plain class objects by value, so two fields sharing one object get
			// two separate copies in its clone; this map keeps such shared references shared in
			// the copy.
			if (map.TryGetValue(v, out mapped)) return mapped;
			if (t.IsArray)
			{
				Array a = (Array)v, b = Array.CreateInstance(t.GetElementType(), a.Length);
				map[v] = b;
				for (int i = 0; i < a.Length; i++) b.SetValue(CopyValue(a.GetValue(i), map), i);
				return b;
			}
			if (v is IList || v is IDictionary)
			{
				object c = Activator.CreateInstance(t);
				map[v] = c;
				if (v is IList) foreach (object o in (IList)v) ((IList)c).Add(CopyValue(o, map));
				else foreach (DictionaryEntry e in (IDictionary)v) ((IDictionary)c)[e.Key] = CopyValue(e.Value, map);
				return c;
			}
			if (t.IsDefined(typeof(SerializableAttribute), false) && t.GetConstructor(Type.EmptyTypes) != null)
			{
				object c = Activator.CreateInstance(t);
				map[v] = c;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsInitOnly) f.SetValue(c, CopyValue(f.GetValue(v), map));
				return c;
			}
			return v;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			Engine.ScheduleDestroy(obj, Time.time + t);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj is GameObject ? (GameObject)obj : obj is Component ? ((Component)obj).gameObject : null;
			// Unity applies DontDestroyOnLoad only to root objects and only warns for a child;
			// this stub marks the child's root instead, so the whole tree survives a level load.
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				if (type == typeof(GameObject)) return go;
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c) && (!(c is Behaviour) || ((Behaviour)c).enabled)) return c;
			}
			return null;
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

	}

	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
}
