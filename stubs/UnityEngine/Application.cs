// Stand-in for UnityEngine.Application, Screen, PlayerPrefs, Resources, TextAsset and Debug.
// PlayerPrefs are kept in a file under the data folder; Resources reads TextAssets from the Resources folder,
// prefabs from builders the host registers, and gives blank placeholders for art.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static void LoadLevel(string name) { Engine.RequestLevel(name); }
		public static string loadedLevelName { get { return Engine.loadedLevel; } }
		public static bool isLoadingLevel { get { return Engine.LevelPending; } }
		public static string persistentDataPath { get { Directory.CreateDirectory(Engine.DataPath); return Engine.DataPath; } }
		public static RuntimePlatform platform { get { return Engine.Platform; } }
		public static SystemLanguage systemLanguage { get { return Engine.Language; } }
		/// <summary>
		/// In this stub the address is only logged, unlike Unity, which opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) { Engine.Log("[url] " + url); }
		public static void Quit() { Engine.Log("[quit]"); Engine.Quit(); }
	}

	public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
	public enum SystemLanguage { Chinese = 6, English = 10, French = 14, German = 15, Japanese = 22, Korean = 23, Unknown = 43 }
	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public static class Screen
	{
		/// <summary>
		/// In this stub the screen is fixed at 480x320 portrait and the fields can be assigned,
		/// unlike Unity, where these values come from the device and are read-only.
		/// </summary>
		public static int width = 480;
		public static int height = 320;
		public static ScreenOrientation orientation = ScreenOrientation.Portrait;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs;
		static string loadedFrom;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, string> Prefs
		{
			get
			{
				if (prefs == null || loadedFrom != FilePath)
				{
					prefs = new Dictionary<string, string>();
					loadedFrom = FilePath;
					if (File.Exists(loadedFrom))
						foreach (string line in File.ReadAllLines(loadedFrom))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0) prefs[line.Substring(0, tab)] = line.Substring(tab + 1).Replace("\\n", "\n");
						}
				}
				return prefs;
			}
		}

		static void Set(string key, string value)
		{
			Prefs[key] = value;
			// In this stub every set rewrites the whole file at once, unlike Unity, which writes
			// prefs to disk on Save or on quit.
			Save();
		}
		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> p in Prefs) lines.Add(p.Key + "\t" + p.Value.Replace("\n", "\\n"));
			File.WriteAllLines(FilePath, lines);
		}
		internal static void Reload() { prefs = null; }

		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			string v; int i;
			return Prefs.TryGetValue(key, out v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : defaultValue;
		}
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue)
		{
			string v; float f;
			return Prefs.TryGetValue(key, out v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : defaultValue;
		}
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { string v; return Prefs.TryGetValue(key, out v) ? v : defaultValue; }
		public static void DeleteKey(string key) { if (Prefs.Remove(key)) Save(); }
		public static void DeleteAll() { Prefs.Clear(); Save(); }
		public static IEnumerable<KeyValuePair<string, string>> All() { return new Dictionary<string, string>(Prefs); }
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Resources
	{
		// prefab builders the host registers by path
		public static readonly Dictionary<string, Func<GameObject>> Prefabs = new Dictionary<string, Func<GameObject>>();
		static readonly Dictionary<string, GameObject> built = new Dictionary<string, GameObject>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static Object Load(string path, Type type)
		{
			if (type == typeof(Object) || type == typeof(GameObject) || type == typeof(Transform))
			{
				GameObject go = Prefab(path);
				if (go != null) return type == typeof(Transform) ? (Object)go.transform : go;
				if (type != typeof(Object)) return null;
			}
			if (type == typeof(Object) || type == typeof(TextAsset))
			{
				string file = FindFile(path);
				if (file != null) return Text(file);
				return null;
			}
			// In this stub any other type gives a blank object named after the path, even when no
			// asset exists, unlike Unity, which returns null for a missing asset.
			return Placeholder(path, type);
		}

		public static Object[] LoadAll(string folder) { return LoadAll(folder, typeof(TextAsset)); }
		public static Object[] LoadAll(string folder, Type type)
		{
			List<Object> l = new List<Object>();
			string dir = Path.Combine(Engine.ResourcesPath, folder);
			if (Directory.Exists(dir))
			{
				string[] files = Directory.GetFiles(dir);
				Array.Sort(files, StringComparer.Ordinal);
				foreach (string f in files)
					l.Add(type == typeof(TextAsset) ? Text(f) : Placeholder(folder + "/" + Path.GetFileNameWithoutExtension(f), type));
			}
			return l.ToArray();
		}

		static GameObject Prefab(string path)
		{
			GameObject go;
			if (built.TryGetValue(path, out go) && go != null) return go;
			Func<GameObject> builder;
			if (!Prefabs.TryGetValue(path, out builder)) return null;
			go = Engine.BuildAsset(builder);
			built[path] = go;
			return go;
		}

		static string FindFile(string path)
		{
			string dir = Path.GetDirectoryName(Path.Combine(Engine.ResourcesPath, path));
			if (!Directory.Exists(dir)) return null;
			string name = Path.GetFileName(path);
			foreach (string f in Directory.GetFiles(dir))
				if (Path.GetFileNameWithoutExtension(f) == name || Path.GetFileName(f) == name) return f;
			return null;
		}

		static TextAsset Text(string file)
		{
			return new TextAsset { name = Path.GetFileNameWithoutExtension(file), text = File.ReadAllText(file) };
		}

		// art is not here: a blank placeholder of the asked type, named after the asset
		static Object Placeholder(string path, Type type)
		{
			Object o = (Object)Activator.CreateInstance(type);
			o.name = Path.GetFileName(path);
			return o;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Engine.Log("[error] " + message); }
	}
}
