// The host: settings from the environment, the scene loader, the frame loop and the typed commands
// (tap, press, release, drag, click, hold, swipe, key, orient, slider, background, wait, show, prefs, quit).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public class Host
{
	public const string FirstScene = "00 Logo";
	public bool Quit;

	public Host()
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		string v;
		if ((v = Environment.GetEnvironmentVariable("GAME_DATA_DIR")) != null) Engine.DataPath = System.IO.Path.GetFullPath(v);
		if ((v = Environment.GetEnvironmentVariable("GAME_LANGUAGE")) != null) Engine.Language = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), v, true);
		if ((v = Environment.GetEnvironmentVariable("GAME_PLATFORM")) != null) Engine.Platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), v, true);
		if ((v = Environment.GetEnvironmentVariable("GAME_SEED")) != null) Engine.Seed = int.Parse(v);
		if ((v = Environment.GetEnvironmentVariable("GAME_SERVER")) != null) Engine.ServerAddress = v;
		Engine.SceneLoader = Scenes.Build;
		Engine.QuitHandler = () => Quit = true;
		AudioSource.Verbose = true;
		Scenes.RegisterPrefabs();
	}

	/// Starts the game at its first scene, as the player does.
	public void Start() { Start(FirstScene); }
	public void Start(string scene)
	{
		Engine.Reset();
		Quit = false;
		Engine.Log("[scene] " + scene);
		Engine.LoadNow(scene);
		Engine.Frame();
	}

	public void Frames(int n) { for (int i = 0; i < n && !Quit; i++) Engine.Frame(); }
	public void Wait(float seconds) { Frames(Math.Max(1, (int)Math.Round(seconds / Engine.FrameTime))); }

	/// Runs one typed command.
	public void Run(string line)
	{
		System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(line, @"^\s*#|\s#(\s|$)");	// "#" alone starts a comment, "#Name" is a name
		int hash = m.Success ? m.Index : -1;
		if (hash >= 0) line = line.Substring(0, hash);
		string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		string rest = line.Trim().Substring(w[0].Length).Trim();
		try
		{
			switch (w[0])
			{
				case "tap": Tap(Target(rest)); break;
				case "press": Press(Target(rest), true); Frames(1); break;
				case "release": Press(Target(rest), false); Frames(1); break;
				case "drag": Drag(Target(string.Join(" ", w.Skip(1).Take(w.Length - 3))), F(w[w.Length - 2]), F(w[w.Length - 1])); break;
				case "click": Click(F(w[1]), F(w[2]), 0); break;
				case "hold": Click(F(w[1]), F(w[2]), F(w[3])); break;
				case "swipe": Swipe(F(w[1]), F(w[2]), F(w[3]), F(w[4]), F(w[5])); break;
				case "key": Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true)); break;
				case "orient": Input.deviceOrientation = (DeviceOrientation)Enum.Parse(typeof(DeviceOrientation), w[1], true); Frames(2); break;
				case "slider": Slider(Target(string.Join(" ", w.Skip(1).Take(w.Length - 2))), F(w[w.Length - 1])); break;
				case "background": Engine.Broadcast("OnApplicationPause", true); Frames(1); Engine.Broadcast("OnApplicationPause", false); Frames(1); break;
				case "wait": Wait(F(w[1])); break;
				case "show": Show(); break;
				case "prefs": Prefs(); break;
				case "quit": Quit = true; break;
				default: Engine.Log("[host] unknown command: " + w[0]); break;
			}
		}
		catch (HostError e) { Engine.Log("[host] " + e.Message); }
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is OverflowException || e is ArgumentException) { Engine.Log("[host] bad command line \"" + line.Trim() + "\": " + e.Message); }	// a missing or bad number, an unknown key or orientation
	}

	class HostError : Exception { public HostError(string m) : base(m) { } }

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// An active object by path ("A/B/C", from the root or any depth) or by name.
	public static GameObject Find(string path)
	{
		return Engine.AllObjects().FirstOrDefault(o => o.activeInHierarchy && (PathOf(o) == path || PathOf(o).EndsWith("/" + path) || o.name == path));
	}

	static GameObject Target(string path)
	{
		GameObject go = Find(path);
		if (go == null) throw new HostError("no active object \"" + path + "\"");
		return go;
	}

	public static string PathOf(GameObject go)
	{
		string p = go.name;
		for (Transform t = go.transform.parent; t != null; t = t.parent) p = t.name + "/" + p;
		return p;
	}

	// NGUI's UICamera: only an active object with an enabled collider takes a touch
	static void Touchable(GameObject go)
	{
		Collider c = go.GetComponent<Collider>();
		if (c == null || !c.enabled) throw new HostError("\"" + PathOf(go) + "\" has no collider to touch");
		if (!OnScreen(go)) throw new HostError("\"" + PathOf(go) + "\" is off the screen");
	}

	// NGUI's UI Root puts the screen's centre at 0,0 with a unit a pixel; the game hides things by moving them far off
	static bool OnScreen(GameObject go)
	{
		Vector3 p = go.transform.position;
		return Math.Abs(p.x) <= Screen.width / 2 && Math.Abs(p.y) <= Screen.height / 2;
	}

	public void Tap(GameObject go)
	{
		Touchable(go);
		Press(go, true);
		Press(go, false);
		go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
		Frames(1);
	}

	void Press(GameObject go, bool down)
	{
		Touchable(go);
		go.SendMessage("OnPress", down, SendMessageOptions.DontRequireReceiver);
	}

	void Drag(GameObject go, float dx, float dy)
	{
		Press(go, true);
		Frames(1);
		go.SendMessage("OnDrag", new Vector2(dx, dy), SendMessageOptions.DontRequireReceiver);
		Frames(1);
		go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);	// the finger lets go where the drag took it
		Frames(1);
	}

	void Click(float x, float y, float seconds) { Swipe(x, y, 0, 0, seconds); }

	// the mouse button (and on a phone one touch) down at x y, moved in equal steps each frame by dx dy over the seconds, up there
	void Swipe(float x, float y, float dx, float dy, float seconds)
	{
		bool phone = Engine.Platform == RuntimePlatform.Android || Engine.Platform == RuntimePlatform.IPhonePlayer;
		Action<Vector2, TouchPhase> finger = (at, phase) =>
		{
			Input.mousePosition = at;
			if (phone) Input.SetTouches(new[] { new Touch { fingerId = 0, position = at, phase = phase } });
		};
		Input.SetMouseButton(0, true);
		finger(new Vector2(x, y), TouchPhase.Began);
		Frames(1);
		int steps = (int)Math.Round(seconds / Engine.FrameTime);
		for (int i = 1; i <= steps && !Quit; i++)
		{
			finger(new Vector2(x + dx * i / steps, y + dy * i / steps), dx == 0 && dy == 0 ? TouchPhase.Stationary : TouchPhase.Moved);
			Engine.Frame();
		}
		Input.SetMouseButton(0, false);
		finger(new Vector2(x + dx, y + dy), TouchPhase.Ended);
		Frames(1);
		Input.SetTouches(new Touch[0]);
	}

	void Key(KeyCode k)
	{
		Input.SetKey(k, true);
		Frames(1);
		Input.SetKey(k, false);
		Frames(1);
	}

	void Slider(GameObject go, float value)
	{
		UIScrollBar bar = go.GetComponent<UIScrollBar>();
		if (bar == null) throw new HostError("\"" + PathOf(go) + "\" is no scroll bar");
		bar.scrollValue = value;
		Frames(2);
	}

	/// The scene, the active labels' texts, sprites' names and sliders' and scroll bars' values by path, and the shootable colliders on screen.
	public void Show()
	{
		Engine.Log("[show] scene " + Application.loadedLevelName + ", time " + Time.time.ToString("0.0") + " s");
		foreach (GameObject go in Engine.AllObjects())
		{
			if (!go.activeInHierarchy || !OnScreen(go)) continue;
			UIWidget w = go.GetComponent<UIWidget>();
			if (w != null && w.alpha == 0) continue;
			UILabel l = go.GetComponent<UILabel>();
			if (l != null && l.text != "") Engine.Log("  " + PathOf(go) + ": \"" + l.text + "\"");
			UISprite s = go.GetComponent<UISprite>();
			if (s != null && s.spriteName != "") Engine.Log("  " + PathOf(go) + ": [" + s.spriteName + "]");
			UISlider bar = go.GetComponent<UISlider>();
			if (bar != null) Engine.Log("  " + PathOf(go) + ": " + bar.sliderValue.ToString("0.00"));
			UIScrollBar scroll = go.GetComponent<UIScrollBar>();
			if (scroll != null) Engine.Log("  " + PathOf(go) + ": " + scroll.scrollValue.ToString("0.00"));
		}
		Camera cam = Camera.main;
		int layer = LayerMask.NameToLayer("3d");
		if (cam == null) return;
		GameObject cross = Find("Crosshair");
		if (cross != null)
		{
			Vector3 c = cam.WorldToScreenPoint(cross.transform.position);
			Engine.Log("  crosshair at " + c.x.ToString("0") + " " + c.y.ToString("0"));
		}
		foreach (GameObject go in Engine.AllObjects())
		{
			Collider c = go.activeInHierarchy && go.layer == layer ? go.GetComponent<Collider>() : null;
			if (c == null || !c.enabled) continue;
			Vector3 p = cam.WorldToScreenPoint(go.transform.position);
			if (p.z > 0 && p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height) Engine.Log("  target " + PathOf(go) + " at " + p.x.ToString("0") + " " + p.y.ToString("0"));
		}
	}

	/// The saved Easy Save keys and PlayerPrefs.
	public void Prefs()
	{
		string dir = System.IO.Path.Combine(Application.persistentDataPath, "EasySave");
		Engine.Log("[prefs] Easy Save:");
		if (Directory.Exists(dir))
			foreach (string f in Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal))
				Engine.Log("  " + System.IO.Path.GetFileName(f) + " = " + File.ReadAllText(f));
		Engine.Log("[prefs] PlayerPrefs:");
		foreach (KeyValuePair<string, string> p in PlayerPrefs.All().OrderBy(p => p.Key, StringComparer.Ordinal))
			Engine.Log("  " + p.Key + " = " + p.Value);
	}
}
