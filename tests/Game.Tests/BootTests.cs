/*
 * Tests of the boot path, driven through the Game helper. Each test starts a scene, feeds host
 * command lines (waits, taps, keys, orientation changes), then checks the loaded scene, labels,
 * saved values and Engine.Errors. Every Game is wrapped in using, so Dispose resets the engine and
 * deletes that test's data folder. Saves live in that folder, so a second Start inside one Game
 * keeps the earlier save; the restart tests use this to check what survives.
 */
using UnityEngine;
using Xunit;

public class BootTests
{
	[Fact]
	public void LogoFadesBothLogosThenLoadsTheTitle()
	{
		// Start with no argument opens Host.FirstScene, which the next assertion expects to be "00
		// Logo".
		using (Game g = new Game().Start())
		{
			Assert.Equal("00 Logo", g.Scene);
			// The logos arrive in order: the main one rests at y 0 after 2 seconds, the sub one
			// after a further 2.5.
			g.Run("wait 2");
			Assert.Equal(0, Host.Find("Logo/Main_Logo").transform.localPosition.y);
			g.Run("wait 2.5");
			Assert.Equal(0, Host.Find("Logo/Sub_Logo").transform.localPosition.y);
			// WaitFor steps one frame at a time at 30 a second, so 5 seconds allows at most 150
			// frames before it asserts the scene.
			g.WaitFor("01 Title", 5);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void TapOnTheTitleGoesThroughTempSceneToTheMainMenu()
	{
		using (Game g = new Game().Start("01 Title"))
		{
			Assert.Null(Host.Find("TouchBase"));
			g.Run("wait 1.5");
			Assert.Equal("Tap to the start", g.Text("TapToTheStart/Label"));
			g.Run("tap TouchBase");
			g.WaitFor("TempScene", 3).WaitFor("02 MainScene", 3);
			// The scene to load after TempScene is carried in the "Scene" player pref, so its
			// value shows where TempScene sent the game.
			Assert.Equal("02 MainScene", PlayerPrefs.GetString("Scene"));
			Assert.False(Host.Find("MainStart").transform.Find("Loading") == null);
			Assert.Null(Host.Find("MainOb"));
			g.Run("wait 1.5");
			Assert.NotNull(Host.Find("MainOb"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void TitleTextFollowsTheLanguage()
	{
		using (Game g = new Game(SystemLanguage.Korean).Start("01 Title"))
		{
			g.Run("wait 1.5");
			Assert.Equal("탭을 하면 시작합니다", g.Text("TapToTheStart/Label"));
		}
	}

	[Fact]
	public void FirstRunWritesTheDefaultSaveAndASecondStartKeepsIt()
	{
		using (Game g = new Game().Start("01 Title"))
		{
			g.Run("wait 0.5");
			Assert.Equal("v 1.01", g.Text("Init/Version"));
			Assert.Equal(0, EasySave.loadInt("Gold"));
			Assert.Equal(1, EasySave.loadInt("StoryStage"));
			Assert.Equal(1, EasySave.loadInt("NowStage"));
			Assert.Equal(150, EasySave.loadInt("MaxStage"));
			Assert.Equal(5, EasySave.loadInt("MusicVol"));
			Assert.Equal("DOC-26", EasySave.loadString("Slot01_Item"));
			Assert.Equal(1, EasySave.loadInt("DOC-26_LV"));
			Assert.Equal(10, EasySave.loadInt("Basic_Graned_Num"));
			Assert.Equal(0, EasySave.loadInt("Increase_HP_LV"));
			Assert.False(EasySave.fileExists("PlusVision"));
			Assert.Equal(3, PlayerPrefs.GetInt("graphic_level"));

			// The second Start reuses this Game's data folder, so a non-default Gold proves the
			// first-run defaults are not written again while a save exists.
			EasySave.saveInt(1234, "Gold");
			g.Start("01 Title").Run("wait 0.5");
			Assert.Equal(1234, EasySave.loadInt("Gold"));

			// An older GameVision makes the next start raise the stored version to 1.01, while
			// Gold stays at 1234.
			EasySave.saveString("1.0", "GameVision");
			g.Start("01 Title").Run("wait 0.5");
			Assert.Equal("1.01", EasySave.loadString("GameVision"));
			Assert.Equal("v 1.01", g.Text("Init/Version"));
			Assert.Equal(1234, EasySave.loadInt("Gold"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void AResetByClickOrDebugFlagOnALaterStartWipesTheStagesRanksToo()
	{
		using (Game g = new Game().Start("01 Title"))
		{
			g.Run("wait 0.5");
			// Both resets clear RANK_007 to 0, but RANK_120 and Gold exist again only after the
			// click.
			foreach (bool click in new[] { true, false })
			{
				EasySave.saveInt(4, "RANK_007");
				EasySave.saveInt(3, "RANK_120");
				g.Start("01 Title").Run("wait 0.5");   // the save is there: the version step alone runs
				Init init = Host.Find("Init").GetComponent<Init>();
				init.MaxStage = 0;   // a scene leaving the field unset
				if (click) g.Run("tap Init");   // wiped and written anew
				else { init.TestAllDelete = true; g.Run("wait 0.1"); }   // wiped
				Assert.Equal(0, EasySave.loadInt("RANK_007"));
				Assert.Equal(click, EasySave.fileExists("RANK_120"));
				Assert.Equal(click, EasySave.fileExists("Gold"));
			}
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void ScreenFollowsTheDeviceLandscapeSide()
	{
		using (Game g = new Game().Start())
		{
			// Only landscape sides are followed: after LandscapeRight, a Portrait device leaves
			// the screen at LandscapeRight.
			g.Run("orient LandscapeRight");
			Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
			g.Run("orient Portrait");
			Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
			g.Start("01 Title").Run("orient LandscapeLeft");
			Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		}
	}

	[Fact]
	public void ACommandLineTheHostCantReadIsReportedAndTheNextLineRuns()
	{
		using (Game g = new Game().Start("01 Title"))
		{
			// Five of these seven lines can't be read and each is reported once; the wait and the
			// tap after them still run, as reaching TempScene shows.
			g.Run("click", "hold 20 20", "wait soon", "key Nope", "orient Sideways", "wait 1.5", "tap TouchBase");
			Assert.Contains("[host] bad command line \"click\": Index was outside the bounds of the array.", g.Log);
			Assert.Equal(5, g.Log.FindAll(l => l.StartsWith("[host] bad command line ")).Count);
			g.WaitFor("TempScene", 3);
		}
	}
}
