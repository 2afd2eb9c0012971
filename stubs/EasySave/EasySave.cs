// Stand-in for Easy Save 1 (a Unity save plug-in): static EasySave, one file per key under the data folder.
// A missing int or float reads 0, a missing string reads null.
using System.Globalization;
using System.IO;
using UnityEngine;

public static class EasySave
{
	static string PathOf(string key)
	{
		string dir = Path.Combine(Application.persistentDataPath, "EasySave");
		Directory.CreateDirectory(dir);
		return Path.Combine(dir, key);
	}

	static string Read(string key)
	{
		string p = PathOf(key);
		return File.Exists(p) ? File.ReadAllText(p) : null;
	}

	public static void saveInt(int value, string key) { File.WriteAllText(PathOf(key), value.ToString(CultureInfo.InvariantCulture)); }
	public static void saveFloat(float value, string key) { File.WriteAllText(PathOf(key), value.ToString("R", CultureInfo.InvariantCulture)); }
	public static void saveString(string value, string key) { File.WriteAllText(PathOf(key), value ?? ""); }

	public static int loadInt(string key)
	{
		int v;
		return int.TryParse(Read(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0;
	}
	public static string loadString(string key) { return Read(key); }

	public static bool fileExists(string key) { return File.Exists(PathOf(key)); }
	public static void deleteFile(string key) { File.Delete(PathOf(key)); }
}
