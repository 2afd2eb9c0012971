// Test helper: a fresh start of the game through the host, on its own empty data folder, with the printed lines kept.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets its own game: a new host, and a data folder named by a fresh Guid so no two runs
/// share saves.
/// </summary>
public class Game : IDisposable
{
	public readonly Host Host;
	public readonly List<string> Log = new List<string>();
	public readonly string DataDir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	public Game(SystemLanguage language = SystemLanguage.English, RuntimePlatform platform = RuntimePlatform.WindowsPlayer)
	{
		Host = new Host();
		// Engine's settings are static and shared by every host, which is why the assembly turns
		// off parallel tests.
		Engine.DataPath = DataDir;
		Engine.Language = language;
		Engine.Platform = platform;
		Engine.Seed = 1;
		Engine.Log = Log.Add;
	}

	public Game Start(string scene = Host.FirstScene) { Host.Start(scene); return this; }
	public Game Run(params string[] lines) { foreach (string l in lines) Host.Run(l); return this; }
	public string Scene { get { return Application.loadedLevelName; } }

	/// Runs frames until the scene is loaded (at most the given seconds).
	public Game WaitFor(string scene, float seconds = 30)
	{
		// One frame per step, for at most seconds × 30 steps: the default 30 gives 900 frames.
		for (int i = 0; i < seconds * 30 && Scene != scene; i++) Host.Frames(1);
		Assert.Equal(scene, Scene);
		return this;
	}

	public string Text(string path) { return Host.Find(path).GetComponent<UILabel>().text; }
	public string SpriteName(string path) { return Host.Find(path).GetComponent<UISprite>().spriteName; }

	public void Dispose()
	{
		// Reset comes first so the next Game starts from clean static state; Log is pointed back
		// to the console because this instance's list goes away.
		Engine.Reset();
		Engine.Log = Console.WriteLine;
		// An IOException from a file still held open is swallowed so cleanup never fails the test.
		try { Directory.Delete(DataDir, true); } catch (IOException) { }
	}
}
