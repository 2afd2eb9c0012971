// Stage controls: reload, weapon change, grenade, pause, leaving, game over, touch, combos, feedback.
using System.Linq;
using UnityEngine;
using Xunit;
using static StageTests;

public class StageControlTests
{
	/// <summary>
	/// Reads the clip name on the Human audio source under the main camera, to check which voice
	/// line played.
	/// </summary>
	static string HumanSound { get { return Host.Find("Main Camera/Human").GetComponent<AudioSource>().clip.name; } }

	[Fact]
	public void ReloadIsRefusedWhenFullStepsItsSpriteThenRefillsAndAnEmptyClipAsksForIt()
	{
		using (Game g = Playing(new Game()))
		{
			g.Run("key R");
			Assert.False(Gsm.IsReload);
			// One click fires one bullet, so the clip is no longer full and R starts the reload,
			// whose sprite steps from reload_1 to reload_6 in half a second.
			g.Run("click 20 300", "key R");
			Assert.True(Gsm.IsReload);
			Assert.Equal("reload_1", g.SpriteName("PlayingUI/Reload"));
			g.Run("wait 0.5");
			Assert.Equal("reload_6", g.SpriteName("PlayingUI/Reload"));
			g.Run("wait 0.7");
			// By 1.2 seconds the clip is refilled: 12/59 means the one spent bullet came out of
			// the 60 in reserve.
			Assert.Equal("12/59", g.Text("BulletCount"));
			Assert.Equal(10000, Host.Find("PlayingUI/Reload").transform.localPosition.y);
			// A clip of 1 is emptied by the next shot, which shows RELOAD and plays the reload
			// voice.
			Gsm.MyGuns[0, 0].m_BulletCount = 1;
			g.Run("click 20 300");
			Assert.Equal("0/59", g.Text("BulletCount"));
			Assert.Equal("RELOAD", g.Text("SystemText/ReloadImage"));
			Assert.Equal("human_reload", HumanSound);
			// The tap on ReloadButton leaves 0/59 here, while R refills the clip from the reserve:
			// 59 - 12 = 47.
			g.Run("tap ReloadButton", "wait 1.3");
			Assert.Equal("0/59", g.Text("BulletCount"));
			g.Run("key R", "wait 1.3");
			Assert.Equal("12/47", g.Text("BulletCount"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void TheEndlessBulletPerksReloadNeverSpendsTheReserve()
	{
		using (Game g = new Game())
		{
			// With the bullet perk, a shot and a reload give 12/60: the reserve stays at 60.
			Playing(g, Perk("bullet", 1)).Run("click 20 300", "key R", "wait 1.3");
			Assert.Equal("12/60", g.Text("BulletCount"));
			Gsm.MyGuns[0, 0].m_HaveBulletCount = 5;   // a reserve below a clip, as no gun's data gives one
			Gsm.MyGuns[0, 0].m_BulletCount = 1;
			g.Run("click 20 300", "key R", "wait 1.3");
			// With 5 in reserve and 1 in the clip, a shot and a reload show 5/5: the clip is
			// filled only up to the reserve, and the reserve is still not spent.
			Assert.Equal("5/5", g.Text("BulletCount"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void ChangeWeaponTogglesToTheSecondSlotOnlyWhenTheGunsAreReady()
	{
		using (Game g = new Game())
		{
			g.Start("01 Title").Run("wait 0.5");
			g.Host.Start("Stage1");
			// With only the default DOC-26 equipped, Alpha2 keeps slot 0.
			g.Run("wait 6.5", "tap TutorialUI/GamePlayButton", "wait 1.5", "key Alpha2");
			Assert.Equal("DOC-26", g.Text("GunName"));
			Assert.Equal(0, Gsm.useGunNumber);
		}
		using (Game g = new Game())
		{
			g.Start("01 Title").Run("wait 0.5");
			// AK-47 at level 1 is saved to slot 2 before the stage starts, so Alpha2 switches to
			// it with its 35/175 load and the automatic gun model.
			EasySave.saveString("AK-47", "Slot02_Item");
			EasySave.saveInt(1, "AK-47_LV");
			g.Host.Start("Stage1");
			g.Run("wait 6.5", "tap TutorialUI/GamePlayButton", "wait 1.5", "key Alpha2");
			Assert.Equal("AK-47", g.Text("GunName"));
			Assert.Equal("35/175", g.Text("BulletCount"));
			Assert.NotNull(Host.Find("Guns/AUTOMATIC"));
			Assert.Null(Host.Find("Guns/HANDGUN"));
			// An immediate second change is ignored; after half a second the button switches back
			// to the handgun.
			g.Run("tap ChangeWeaponButton");
			Assert.Equal("AK-47", g.Text("GunName"));
			g.Run("wait 0.5", "tap ChangeWeaponButton");
			Assert.Equal("DOC-26", g.Text("GunName"));
			Assert.Equal("DOC-26", Host.Find("Guns/HANDGUN").GetComponent<gun_test>().image_name);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void AGrenadeHitsEveryMonsterCountsDownAndCoolsDown()
	{
		using (Game g = Playing(new Game()))
		{
			// One grenade kills every monster, takes the saved count from 10 to 9 and greys the
			// button. A tap during the cool-down spends nothing, and after 10 seconds the button
			// is back.
			g.Run("wait 1", "key B");
			Assert.All(Monsters, m => Assert.Equal("dead", m.zombie_health_mode));
			Assert.Equal("9", g.Text("ItemCount"));
			Assert.Equal(9, EasySave.loadInt("Basic_Graned_Num"));
			Assert.Equal("ingame_button_grenade_grey", g.SpriteName("ItemButton"));
			g.Run("tap ItemButton");
			Assert.Equal(9, EasySave.loadInt("Basic_Graned_Num"));
			g.Run("wait 10");
			Assert.Equal("ingame_button_grenade", g.SpriteName("ItemButton"));
			// With no grenades saved, B leaves the button sprite as it is.
			EasySave.saveInt(0, "Basic_Graned_Num");
			g.Run("key B");
			Assert.Equal("ingame_button_grenade", g.SpriteName("ItemButton"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void PauseStopsTheGameAndPlayResumesIt()
	{
		using (Game g = Playing(new Game()))
		{
			// The monster's position is kept to show that it doesn't move during a second at time
			// scale 0.
			ground_zom_mover m = Monsters[0];
			g.Run("tap PauseButton");
			Assert.Equal(0, Time.timeScale);
			Assert.Equal("Pause", Gsm.GameState);
			Vector3 p = m.transform.position;
			g.Run("wait 1");
			Assert.Equal(p, m.transform.position);
			Assert.Null(Host.Find("PlayingUI"));
			g.Run("tap PauseUI/GamePlayButton");
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal("Play", Gsm.GameState);
			Assert.NotNull(Host.Find("PlayingUI"));
			// Sending the app to the background pauses the game and shows the pause panel.
			g.Run("background");
			Assert.Equal("Pause", Gsm.GameState);
			Assert.NotNull(Host.Find("PauseUI"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void APanelShownAgainKeepsOffWhatItsOwnersHadSwitchedOff()
	{
		using (Game g = Stage(new Game()).Run("wait 6.5", "tap TutorialUI/GamePlayButton"))   // the tutorial panel hid the playing panel, its button shows it again
		{
			// None of these four objects comes back when the tutorial's button shows the playing
			// panel again.
			foreach (string hidden in new[] { "SystemText/ReloadImage", "HitMessage/HeadShot", "HitMessage/Critical", "HitMessage/Reload" }) Assert.Null(Host.Find(hidden));
			// Emptying the clip shows the reload image; a pause and resume keep it shown and
			// HeadShot hidden, and a reload hides it.
			Gsm.MyGuns[0, 0].m_BulletCount = 1;
			g.Run("wait 1.5", "click 20 300");
			Assert.NotNull(Host.Find("SystemText/ReloadImage"));
			g.Run("tap PauseButton", "tap PauseUI/GamePlayButton");
			Assert.NotNull(Host.Find("SystemText/ReloadImage"));
			Assert.Null(Host.Find("HitMessage/HeadShot"));
			g.Run("key R", "wait 1.3");
			Assert.Null(Host.Find("SystemText/ReloadImage"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void LeavingFromPauseGoesThroughTheFadeAndTempSceneToTheMenuOrStore()
	{
		using (Game g = Playing(new Game()))
		{
			// Exit passes through TempScene, where neither All nor LoadingUI is found, before
			// reaching the main menu.
			g.Run("tap PauseButton", "tap PauseUI/GameExitButton");
			g.WaitFor("TempScene", 2);
			Assert.Null(Host.Find("All"));
			Assert.Null(Host.Find("LoadingUI"));
			g.WaitFor("02 MainScene", 3);
		}
		using (Game g = Playing(new Game()))
		{
			g.Run("tap PauseButton", "tap PauseUI/GameStoreButton");
			g.WaitFor("TempScene", 2).WaitFor("03 Store", 3);
		}
	}

	[Fact]
	public void AtZeroLifeTheMissionFailsAndTheFailedPanelComesThreeSecondsLater()
	{
		using (Game g = Playing(new Game()))
		{
			// Five damage at five life brings life to zero. The failed message shows at once and
			// the handgun is gone; the failed panel appears between 2.9 and 3.1 seconds, and a
			// score file is written under the data folder.
			Gsm.PlayerLife = 5;
			Gsm.AttactedbyPlayer(5);
			Assert.Equal("MISSION FAILED", g.Text("SystemMessage/Label"));
			Assert.Null(Host.Find("Guns/HANDGUN"));
			g.Run("wait 2.9");
			Assert.Null(Host.Find("FailedUI"));
			g.Run("wait 0.2");
			Assert.NotNull(Host.Find("FailedUI/GameExitButton"));
			Assert.Equal("human_missionfailed", HumanSound);
			Assert.True(System.IO.File.Exists(System.IO.Path.Combine(g.DataDir, "killingfloor", "score.txt")));
			Assert.Empty(Engine.Errors);
		}
	}

	/// <summary>
	/// Runs the host's show command and splits the last crosshair line on spaces; its two leading
	/// spaces give two empty fields, so x and y are fields 4 and 5.
	/// </summary>
	static Vector3 Crosshair(Game g)
	{
		string[] at = g.Run("show").Log.Last(l => l.StartsWith("  crosshair at ")).Split(' ');
		return new Vector3(float.Parse(at[4]), float.Parse(at[5]), 0);
	}

	[Fact]
	public void OnAPhoneALeftSwipeAimsTheCrosshairAndTheFireAreaOrButtonFiresThere()
	{
		using (Game g = Playing(new Game(platform: RuntimePlatform.Android)))
		{
			ground_zom_mover m = Monsters[0];
			g.Run("click 470 10");   // the crosshair at the centre: off the monster
			// The shot spends a bullet, but the monster keeps its 20 life.
			Assert.Equal("11/60", g.Text("BulletCount"));
			Assert.Equal(20, m.zombie_data.life);
			for (int i = 0; i < 2; i++)   // the view turns toward the crosshair: a second swipe puts it back on the monster
			{
				// Each swipe covers the screen offset from the crosshair to the monster's body
				// divided by 2.5: an offset of 100 pixels is swiped as 40.
				Vector3 c = Crosshair(g), p = Camera.main.WorldToScreenPoint(m.zombie_data.body.transform.position);
				g.Run("swipe 100 100 " + (p.x - c.x) / 2.5f + " " + (p.y - c.y) / 2.5f + " 0.3");   // sensitivity 5: 2.5 pixels a pixel
			}
			// The crosshair must end within 10 pixels of the body: the squared distance is at most
			// 100.
			Vector3 aim = Crosshair(g) - Camera.main.WorldToScreenPoint(m.zombie_data.body.transform.position);
			Assert.InRange(aim.x * aim.x + aim.y * aim.y, 0, 100);
			g.Run("click 470 10");
			Assert.Equal("10/60", g.Text("BulletCount"));
			// The hit takes 10 life, from 20 to 10.
			Assert.Equal(10, m.zombie_data.life);
			// Holding FireTouch for 0.3 seconds fires exactly one shot.
			g.Run("press FireTouch", "wait 0.3", "release FireTouch");
			Assert.Equal("9/60", g.Text("BulletCount"));
			g.Run("tap ReloadButton", "wait 1.3");
			// Three shots have left the clip at 9, so the reload takes 3 from the reserve: 60 - 3
			// = 57.
			Assert.Equal("12/57", g.Text("BulletCount"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void OnAPhoneASwipeDownStopsTheCrosshairAtTheLowerEdge()
	{
		using (Game g = Playing(new Game(platform: RuntimePlatform.Android)))
		{
			// The crosshair starts at y 160, the centre of a 320-pixel height, so a tenth of the
			// height puts the lower edge at 32.
			Assert.Equal(160, Crosshair(g).y);
			g.Run("swipe 100 200 0 -60 0.5");   // 150 pixels down from the centre: below the lower edge, a tenth of the height
			Assert.Equal(32, Crosshair(g).y);
			g.Run("swipe 100 200 0 -200 0.5");   // far below the screen: held there too
			Assert.Equal(32, Crosshair(g).y);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void KillsCarryTheComboFromWaveToWaveAndTheTwentiethSlowsTime()
	{
		using (Game g = Stage(new Game(), 101))   // four waves of five or six
		{
			g.Run("wait 8");
			// Up to 600 rounds until the combo reaches 20. Each round reloads on an empty clip,
			// then shoots the first monster whose head is active and collidable, or waits 0.1 when
			// there is none.
			for (int i = 0; i < 600 && Gsm.ComboCount < 20; i++)
			{
				if (Gsm.MyGuns[0, 0].m_BulletCount < 1) g.Run("key R", "wait 1.3");
				ground_zom_mover m = Monsters.FirstOrDefault(z => z.zombie_data.head.active && z.zombie_data.head.collider.enabled);
				Vector3 p = m == null ? Vector3.zero : Camera.main.WorldToScreenPoint(m.zombie_data.head.transform.position);
				g.Run(m == null ? "wait 0.1" : "click " + p.x + " " + p.y, "wait 0.2");
			}
			Assert.Equal("20", g.Text("HitText/Label"));
			// A WaveLevel above 3 shows the combo was carried across waves.
			Assert.True(GameSystemMgrScript.WaveLevel > 3);
			// The twentieth kill halves the time scale, and it is back to 1 within 6.1 seconds.
			Assert.Equal(0.5f, Time.timeScale);
			g.Run("wait 6.1");
			Assert.Equal(1f, Time.timeScale);
		}
	}

	[Fact]
	public void AHitShakesTheCameraTheFogFollowsAndSoundsTakeTheSavedVolumes()
	{
		using (Game g = new Game())
		{
			g.Start("01 Title").Run("wait 0.5");
			// The volumes saved before the stage starts set its sources: SoundVol 3 gives 0.3 and
			// MusicVol 8 gives 0.8.
			EasySave.saveInt(3, "SoundVol");
			EasySave.saveInt(8, "MusicVol");
			g.Host.Start("Stage1");
			g.Run("wait 6.5", "tap TutorialUI/GamePlayButton", "wait 1.5");
			Assert.True(Host.Find("Fog/Smoke").GetComponent<smoke_chager>().smoke_work);
			Assert.Equal(0.3f, Host.Find("Main Camera/Sound0").GetComponent<AudioSource>().volume, 3);
			Assert.Equal(0.8f, Host.Find("Main Camera/BGM").GetComponent<AudioSource>().volume, 3);
			Assert.Equal("ingameBGM1", Host.Find("Main Camera/BGM").GetComponent<AudioSource>().clip.name);
			// A hit moves the camera off zero briefly; 0.4 seconds later it is back at zero.
			Gsm.AttactedbyPlayer(5);
			g.Run("wait 0.1");
			Assert.NotEqual(Vector3.zero, Camera.main.transform.localPosition);
			g.Run("wait 0.3");
			Assert.Equal(Vector3.zero, Camera.main.transform.localPosition);
			// SetFog with false and "right" stops the smoke and mirrors the fog to an x scale of
			// -1.
			Gsm.SetFog(false, "right");
			Assert.False(Host.Find("Fog/Smoke").GetComponent<smoke_chager>().smoke_work);
			Assert.Equal(-1, Host.Find("Fog").transform.localScale.x);
			Assert.Empty(Engine.Errors);
		}
	}
}
