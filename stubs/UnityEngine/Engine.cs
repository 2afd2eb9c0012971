// The stand-in engine's runtime (no Unity counterpart): the object registry, the frame loop that sends
// MonoBehaviour messages by reflection, coroutines, deferred Destroy and LoadLevel through the host's scene loader.
// The host (host/) and the tests drive it; the game's code never calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// settings the host sets from its environment
		public static string DataPath = System.IO.Path.Combine(Environment.CurrentDirectory, "savedata");
		public static string ResourcesPath = System.IO.Path.Combine(AppContext.BaseDirectory, "Assets", "Resources");
		public static SystemLanguage Language = SystemLanguage.English;
		public static RuntimePlatform Platform = RuntimePlatform.WindowsPlayer;
		public static int Seed;
		public static string ServerAddress = "http://127.0.0.1:2500";	// WWW goes here instead of the host written in the code
		public const float FrameTime = 1f / 30f;

		// the host's part: builds the named scene's objects; false when it has no such scene
		public static Func<string, bool> SceneLoader = name => false;
		public static Action<string> Log = Console.WriteLine;
		public static Action QuitHandler = () => { };
		public static readonly List<string> Errors = new List<string>();
		public static readonly List<Action> NextFrame = new List<Action>();	// outside answers (billing) delivered next frame

		internal static int building, buildingAsset;
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		static string pendingLevel;
		internal static string loadedLevel = "";
		internal static float levelLoadTime;
		internal static int frame;

		/// Clears everything: a fresh start of the game in the same process (tests).
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) DestroyNow(go);
			objects.Clear(); behaviours.Clear(); on.Clear(); routines.Clear(); destroyQueue.Clear(); Errors.Clear(); NextFrame.Clear();
			pendingLevel = null; loadedLevel = ""; levelLoadTime = 0; frame = 0;
			Time.Reset(); Input.Reset(); PlayerPrefs.Reload(); Random.seed = Seed;
			Screen.orientation = ScreenOrientation.Portrait;
		}

		/// Builds the first scene (or any scene) now, as Unity does when the player starts.
		public static bool LoadNow(string name)
		{
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
			int first = objects.Count;
			loadedLevel = name;
			levelLoadTime = Time.time;
			bool ok;
			building++;
			try { ok = SceneLoader(name); }
			finally { building--; }
			foreach (GameObject go in objects.GetRange(first, objects.Count - first))
				if (go.transform.parent == null && !go.destroyed) Activate(go);
			return ok;
		}

		/// Builds a prefab (an asset outside the scene) with the given builder.
		public static GameObject BuildAsset(Func<GameObject> builder)
		{
			buildingAsset++; building++;
			try { return builder(); }
			finally { buildingAsset--; building--; }
		}

		internal static void Register(GameObject go) { objects.Add(go); }
		internal static List<GameObject> SceneObjects() { return objects.FindAll(o => !o.destroyed); }
		public static IEnumerable<GameObject> AllObjects() { return SceneObjects(); }

		internal static Type FindType(string name)
		{
			Type t;
			if (types.TryGetValue(name, out t)) return t;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] all;
				try { all = a.GetTypes(); } catch (ReflectionTypeLoadException e) { all = e.Types; }
				foreach (Type c in all)
					if (c != null && c.Name == name && typeof(Component).IsAssignableFrom(c)) return types[name] = c;
			}
			throw new ArgumentException("AddComponent: no component class named " + name);
		}

		// ---- activation and the Awake/OnEnable/OnDisable messages ----
		internal static void ComponentAdded(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || c.go.isAsset) return;
			behaviours.Add(mb);
			if (building == 0) Refresh(c.go, false);
		}
		internal static void Activate(GameObject go) { if (building == 0) Refresh(go, true); }
		internal static void ActivationChanged(GameObject go, bool was) { if (building == 0 && !go.isAsset) Refresh(go, true); }
		internal static void EnabledChanged(Behaviour b) { if (building == 0 && b.go != null && !b.go.isAsset) Refresh(b.go, false); }

		static readonly HashSet<MonoBehaviour> on = new HashSet<MonoBehaviour>();
		static void Refresh(GameObject go, bool recursive)
		{
			if (go.destroyed || go.isAsset) return;
			bool act = go.activeInHierarchy;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.destroyed) continue;
				if (act && !mb.awoken) { mb.awoken = true; Call(mb, "Awake", null, false); }
				bool now = act && mb.enabled && mb.awoken && !mb.destroyed;
				if (now && on.Add(mb)) Call(mb, "OnEnable", null, false);
				else if (!now && on.Remove(mb))
				{
					if (!act) StopCoroutines(mb);
					Call(mb, "OnDisable", null, false);
				}
			}
			if (recursive) foreach (Transform t in go.transform.children.ToArray()) Refresh(t.gameObject, true);
		}

		// ---- the frame ----
		/// Runs one frame: Start, FixedUpdate steps, Update, coroutines, animation, LateUpdate, OnGUI, then
		/// the end of the frame (destroys, level load).
		public static void Frame()
		{
			frame++;
			Time.BeginFrame(FrameTime);
			foreach (Action a in NextFrame.ToArray()) { NextFrame.Remove(a); a(); }
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (on.Contains(mb) && !mb.started && !mb.destroyed)
				{
					mb.started = true;
					object r = Call(mb, "Start", null, false);
					if (r is IEnumerator) StartCoroutine(mb, (IEnumerator)r);
				}
			// Unity runs FixedUpdate first and its internal physics step after it; this stub steps
			// the rigidbodies before FixedUpdate is sent, so FixedUpdate sees positions already
			// moved for that step.
			while (Time.timeScale > 0 && Time.NextFixedStep())
			{
				Rigidbody.StepAll(Time.fixedDeltaTime);
				Send("FixedUpdate");
				Time.EndFixedStep();
			}
			Send("Update");
			StepRoutines();
			Animation.StepAll(Time.deltaTime);
			Send("LateUpdate");
			// Unity calls OnGUI several times a frame, once for each GUI event such as layout and
			// repaint; this stub sends it once per frame, with no event behind it.
			Send("OnGUI");
			EndOfFrame();
			Input.EndFrame();
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.started && !mb.destroyed && on.Contains(mb)) Call(mb, message, null, false);
		}

		/// Sends a message (with its argument) to every live behaviour, as the engine does for OnApplicationPause.
		public static void Broadcast(string message, object value)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (!mb.destroyed && on.Contains(mb)) Invoke(mb, message, value, true);
		}

		static void EndOfFrame()
		{
			foreach (KeyValuePair<Object, float> d in destroyQueue.ToArray())
				if (d.Value <= Time.time) { destroyQueue.Remove(d); DestroyNow(d.Key); }
			behaviours.RemoveAll(b => b.destroyed);
			objects.RemoveAll(o => o.destroyed);
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				if (!LoadNow(level)) Log("[host] scene \"" + level + "\" is not built yet");
				else Log("[scene] " + level);
			}
		}

		internal static void RequestLevel(string name) { pendingLevel = name; }
		internal static bool LevelPending { get { return pendingLevel != null; } }
		public static void Quit() { QuitHandler(); }

		// ---- destroy ----
		internal static void ScheduleDestroy(Object o, float at) { destroyQueue.Add(new KeyValuePair<Object, float>(o, at)); }
		internal static void DestroyNow(Object o)
		{
			if (ReferenceEquals(o, null) || o.destroyed) return;
			GameObject go = o as GameObject;
			if (go != null)
			{
				foreach (Transform t in go.transform.children.ToArray()) DestroyNow(t.gameObject);
				foreach (Component c in go.components.ToArray()) DestroyComponent(c);
				go.destroyed = true;
				go.transform.SetParentRaw(null);
				return;
			}
			Component comp = (Component)o;
			if (comp is Transform) { DestroyNow(comp.go); return; }
			comp.go.components.Remove(comp);
			DestroyComponent(comp);
		}

		static void DestroyComponent(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				StopCoroutines(mb);
				if (on.Remove(mb)) Call(mb, "OnDisable", null, false);
				if (mb.awoken) Call(mb, "OnDestroy", null, false);
			}
			c.destroyed = true;
		}

		// ---- messages by reflection ----
		static MethodInfo Find(Type type, string name, bool withValue)
		{
			string key = type.FullName + ":" + name + ":" + withValue;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo c in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (c.Name == name && c.GetParameters().Length == (withValue ? 1 : 0)) { m = c; break; }
			return methods[key] = m;
		}

		/// Calls a message if the behaviour has it; exceptions are logged and the frame goes on, as in Unity.
		internal static object Call(MonoBehaviour mb, string name, object value, bool withValue)
		{
			MethodInfo m = Find(mb.GetType(), name, withValue);
			if (m == null) return null;
			try { return m.Invoke(mb, withValue ? new object[] { value } : null); }
			catch (TargetInvocationException e) { Error(mb, name, e.InnerException); }
			return null;
		}

		internal static bool Invoke(MonoBehaviour mb, string name, object value, bool hasValue)
		{
			if (hasValue && Find(mb.GetType(), name, true) != null) { Call(mb, name, value, true); return true; }
			if (Find(mb.GetType(), name, false) != null) { Call(mb, name, null, false); return true; }
			return false;
		}

		static void Error(MonoBehaviour mb, string where, Exception e)
		{
			string text = e.GetType().Name + ": " + e.Message + " (" + mb.GetType().Name + "." + where + " on " + mb.go.name + ")";
			string[] stack = (e.StackTrace ?? "").Split('\n');
			// Unity's console keeps the whole stack trace of a logged exception; this stub keeps
			// only its first line in Errors and the log.
			if (stack.Length > 0) text += "\n  " + stack[0].Trim();
			Errors.Add(text);
			Log("[error] " + text);
		}

		// ---- coroutines ----
		class Routine
		{
			public MonoBehaviour owner;
			public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public Coroutine handle = new Coroutine();
			public float until = -1;
			public Coroutine waitFor;
			public WWW www;
			public int lastFrame;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator e)
		{
			Routine r = new Routine { owner = owner };
			if (e == null) { r.handle.done = true; return r.handle; }
			r.stack.Push(e);
			routines.Add(r);
			Advance(r);
			return r.handle;
		}

		static void Advance(Routine r)
		{
			r.lastFrame = frame;
			r.until = -1; r.waitFor = null; r.www = null;
			while (r.stack.Count > 0)
			{
				IEnumerator top = r.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Error(r.owner, "coroutine", e); more = false; r.stack.Clear(); break; }
				if (!more) { r.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator) { r.stack.Push((IEnumerator)y); continue; }
				if (y is WaitForSeconds) r.until = Time.time + ((WaitForSeconds)y).seconds;
				else if (y is Coroutine) r.waitFor = (Coroutine)y;
				else if (y is WWW) r.www = (WWW)y;
				return;
			}
			r.handle.done = true;
			routines.Remove(r);
		}

		static void StepRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (r.handle.done || r.lastFrame == frame) continue;
				if (r.owner.destroyed) { routines.Remove(r); continue; }
				if (r.until >= 0 && Time.time < r.until) continue;
				if (r.waitFor != null && !r.waitFor.done) continue;
				if (r.www != null && !r.www.isDone) continue;
				Advance(r);
			}
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Routine r in routines.ToArray())
				if (r.owner == (object)owner)
				{
					r.handle.done = true;
					routines.Remove(r);
				}
		}
	}
}
