// Stage play through "Stage1", the map scenes and the monster prefabs: boot, waves, monsters, shooting, clear, next.
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Plays stages through the "Stage1" scene, its map scenes and the monster prefabs, and checks the
/// results in UI label text, save keys, monster fields and the log. Stage and Playing build the
/// starting point: the title writes its save, an optional action changes it, then "Stage1" loads,
/// and Playing also waits out the intro and taps past the tutorial. WithData copies the resources
/// into the game's data folder and lets a test edit that copy. It points Engine.ResourcesPath and
/// the culture at the copy only while the test body runs. Gsm and Monsters search the live objects
/// on each read, so they reflect the current frame rather than a cached value. Every scenario
/// except the one that drives the boss script directly ends by asserting that Engine.Errors is
/// empty.
/// </summary>
public class StageTests
{
	/// The save a first run writes (the title), changed by save if given, then "Stage1" as the main menu's Play leads to it.
	public static Game Stage(Game g, int stage = 1, System.Action save = null)
	{
		// The title runs first and writes its save; the 0.5 s wait lets it finish before any key
		// below is overwritten.
		g.Start("01 Title").Run("wait 0.5");
		// For stage 1 the keys keep what the title wrote; any other stage sets both StoryStage and
		// NowStage, e.g. 51 for the ranged and bomber monsters.
		if (stage != 1) { EasySave.saveInt(stage, "StoryStage"); EasySave.saveInt(stage, "NowStage"); }
		// The caller's changes run after the stage keys, so they can override them, and before the
		// scene loads, so the stage reads them.
		if (save != null) save();
		// Every stage number plays in this one scene; the stage shown comes from the save keys set
		// above.
		g.Host.Start("Stage1");
		return g;
	}

	/// Stage 1 past its tutorial, the first wave's two monsters placed.
	public static Game Playing(Game g, System.Action save = null)
	{
		// 6.5 s reaches the tutorial button that appears once wave 1 starts, between 5 and 6.5 s;
		// 1.5 s after the tap lets the first wave's two monsters be placed.
		Stage(g, 1, save).Run("wait 6.5", "tap TutorialUI/GamePlayButton", "wait 1.5");
		return g;
	}

	/// A perk of that option and value in the first perk slot.
	public static System.Action Perk(string option, int value)
	{
		// The keys are written when Stage calls the action, after the title's save; e.g.
		// Perk("hp", 20) lifts a life of 100 to 120.
		return () => { EasySave.saveString("perk", "PerkSlot01_Item"); EasySave.saveString(option, "PerkSlot01_m_Option"); EasySave.saveInt(value, "PerkSlot01_m_value"); };
	}

	/// <summary>
	/// Searched on every read, so it gives null before the manager exists and the current instance
	/// after a scene change.
	/// </summary>
	public static GameSystemMgrScript Gsm { get { return (GameSystemMgrScript)Object.FindObjectOfType(typeof(GameSystemMgrScript)); } }
	/// <summary>
	/// Scans all objects on every read; destroyed monsters drop out, so the count falls after a
	/// kill is cleaned up.
	/// </summary>
	public static ground_zom_mover[] Monsters { get { return Engine.AllObjects().Select(o => o.GetComponent<ground_zom_mover>()).Where(m => m != null).ToArray(); } }

	/// Clicks where the camera shows the first active part of that name (a monster's "Head" or "Body").
	public static void Shoot(Game g, string part)
	{
		// GameObject.Find skips inactive objects, so a killed monster's hidden head is not aimed
		// at; with no such part the lookup is null and the call fails.
		Vector3 p = Camera.main.WorldToScreenPoint(GameObject.Find(part).transform.position);
		// Only the screen x and y are sent, and the depth is dropped.
		g.Run("click " + p.x + " " + p.y);
	}

	/// Runs the test on a copy of the game's data files that the edit changes (in the test's folder), on a device
	/// of that culture; the data files and the culture go back after.
	public static void WithData(Game g, string culture, System.Action<string> edit, System.Action test)
	{
		// The copy lives under this game's data folder; "was" keeps the original path so it can be
		// restored.
		string res = Path.Combine(g.DataDir, "Resources"), was = Engine.ResourcesPath;
		CultureInfo wasCulture = CultureInfo.CurrentCulture;
		// File.Copy without overwrite throws on a file that is already there, so a Game can take
		// only one WithData.
		foreach (string f in Directory.GetFiles(was, "*", SearchOption.AllDirectories))
		{
			string to = Path.Combine(res, Path.GetRelativePath(was, f));
			Directory.CreateDirectory(Path.GetDirectoryName(to));
			File.Copy(f, to);
		}
		// The edit gets the copy's xmldata folder; a path with ".." reaches its sibling folders,
		// as with monsterData.
		edit(Path.Combine(res, "xmldata"));
		// The path switches only after copying and editing, so the game loads the edited files.
		Engine.ResourcesPath = res;
		// An empty name gives the invariant culture; "de-DE" formats and parses decimals with a
		// comma.
		CultureInfo.CurrentCulture = new CultureInfo(culture);
		// finally restores the path and the culture even when an assertion throws.
		try { test(); }
		finally { Engine.ResourcesPath = was; CultureInfo.CurrentCulture = wasCulture; }
	}

	[Fact]
	public void DataFilesWithBlankLinesAndAClosingNewlineLoad()
	{
		using (Game g = new Game())
			WithData(g, "", d =>
			{
				foreach (string f in new[] { "guns.txt", "items.txt", "premiums.txt" })
				{
					string[] lines = File.ReadAllLines(Path.Combine(d, f));
					File.WriteAllText(Path.Combine(d, f), string.Join("\r\n", lines.Take(3)) + "\r\n\r\n" + string.Join("\r\n", lines.Skip(3)) + "\r\n");
				}
			}, () =>
			{
				Stage(g).Run("wait 1.2");
				Assert.Equal("DOC-26", g.Text("GunName"));
				Assert.Equal("12/60", g.Text("BulletCount"));
				Assert.Equal(0.25f, Gsm.MyGuns[0, 0].m_GunShotDeley);
				// The last sniper name is still "Railgun", so the closing newline adds no empty
				// entry.
				Assert.Equal(new[] { "Railgun" }, XMLLoadInGame.Instance().SniperiFileName.TakeLast(1));
				Assert.Empty(Engine.Errors);
			});
	}

	[Fact]
	public void GunsAndMonstersReadTheirDecimalsOnACommaDevice()
	{
		using (Game g = new Game())
			WithData(g, "de-DE", d =>
			{
				string f = Path.Combine(d, "monsterdata.xml");
				// Under de-DE the loader must read "1.5" as one and a half rather than 15.
				File.WriteAllText(f, File.ReadAllText(f).Replace("<SPEED>1</SPEED>", "<SPEED>1.5</SPEED>"));
			}, () =>
			{
				Playing(g);
				Assert.Equal(1.5f, Gsm.monsterDataMgr.monsterDataMap["PeopleZombieNormal1"].speed);
				Shoot(g, "Body");
				Assert.Equal("11/60", g.Text("BulletCount"));
				// 0.3 s is longer than the DOC-26's 0.25 s shot delay, so this miss spends a
				// bullet.
				g.Run("wait 0.3", "click 20 300");
				Assert.Equal("10/60", g.Text("BulletCount"));
				Assert.Equal(1.2f, Gsm.MyGuns[0, 0].m_ReloadDeley);
				Assert.Empty(Engine.Errors);
			});
	}

	[Fact]
	public void MonsterDataSkipsCommentsAndReportsABadEntry()
	{
		using (Game g = new Game())
			WithData(g, "", d =>
			{
				string f = Path.Combine(d, "monsterdata.xml");
				// Adds two comments before the first entry and appends an entry whose LIFE is not
				// a number.
				File.WriteAllText(f, File.ReadAllText(f).Replace("<MONSTERS>", "<MONSTERS>\n<!-- people -->\n<!-- walkers -->")
					.Replace("</MONSTERS>", "<M><NAME>LastZombie1</NAME><LIFE>2O</LIFE></M>\n</MONSTERS>"));
			}, () =>
			{
				Playing(g);
				Assert.Equal(new[] { "PeopleZombieNormal1_W_3(Clone)", "PeopleZombieNormal1_H_1(Clone)" }, Monsters.Select(m => m.name));
				Assert.Equal(20, Monsters[0].zombie_data.life);
				// The bad entry's FormatException appears in the log, yet Engine.Errors stays
				// empty and the wave still spawns both monsters with life 20.
				Assert.Contains(g.Log, l => l.StartsWith("[error] System.FormatException"));
				Assert.Empty(Engine.Errors);
			});
	}

	[Fact]
	public void AGunDataFileLoadsIntoTheGunTable()
	{
		using (Game g = new Game())
			WithData(g, "", d => File.WriteAllText(Path.Combine(d, "railgun2.xml"),
				"<GUN>\n<NAME>Railgun</NAME>\n<CURRENCY>cash</CURRENCY>\n<PRICE>300</PRICE>\n<PERKLEVEL>2</PERKLEVEL>\n<GUNTYPE>SNIPERRIFLE</GUNTYPE>\n"
				+ "<MAXBULLETCOUNT>12</MAXBULLETCOUNT>\n<DAMEGE>150</DAMEGE>\n<RELOADDELEY>2.5</RELOADDELEY>\n</GUN>\n"), () =>
			{
				Stage(g).Run("wait 1.2");
				// The new file's entry is keyed by NAME and PERKLEVEL, giving "Railgun_2".
				XMLLoadInGame.Instance().LoadGunData("railgun2");
				CGun gun = XMLLoadInGame.Instance().GunsDatas["Railgun_2"];
				Assert.Equal(new object[] { CGun.Currency.cash, 300, CGun.GunType.SNIPERRIFLE, 12, 150, 2.5f },
					new object[] { gun.m_Currency, gun.m_Price, gun.m_GunType, gun.m_MaxBulletCount, gun.m_Damege, gun.m_ReloadDeley });
				// The existing level 1 entry still has 130 damage, so the load adds an entry and
				// leaves the old one as it was.
				Assert.Equal(130, XMLLoadInGame.Instance().GunsDatas["Railgun_1"].m_Damege);
			});
	}

	[Fact]
	public void BootReadsTheSaveThenLoadsTheStagesMapKeepingAll()
	{
		using (Game g = new Game())
		{
			Stage(g, 1, Perk("hp", 20));
			// Directly after the scene starts the manager does not exist yet; the 1.2 s wait
			// creates it.
			Assert.Null(Host.Find("GameSystemMgr"));
			g.Run("wait 1.2");
			Assert.Equal("STAGE 1", g.Text("SystemMessage/Label"));
			Assert.Equal("DOC-26", g.Text("GunName"));
			Assert.Equal("12/60", g.Text("BulletCount"));
			Assert.Equal("10", g.Text("ItemCount"));
			// 100 base life plus the perk's 20.
			Assert.Equal(120, Gsm.PlayerLife);
			g.WaitFor("map1_3", 2);
			Assert.NotNull(Host.Find("fighter_spawn_1"));
			// After the map scene loads, the manager is found under "All", so it survives that
			// load.
			Assert.NotNull(Host.Find("All/GameSystemMgr"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void WavesComeFromTheMissionFileAfterTheTutorial()
	{
		using (Game g = Stage(new Game()))
		{
			g.Run("wait 5");
			Assert.Equal(0, GameSystemMgrScript.WaveLevel);
			g.Run("wait 1.5");
			Assert.Equal(1, GameSystemMgrScript.WaveLevel);
			// A time scale of 0 freezes play while the tutorial is shown.
			Assert.Equal(0, Time.timeScale);
			Assert.NotNull(Host.Find("TutorialUI/GamePlayButton"));
			Assert.Null(Host.Find("PlayingUI"));
			g.Run("tap TutorialUI/GamePlayButton", "wait 1.5");
			Assert.Equal("Play", Gsm.GameState);
			Assert.Equal(new[] { "PeopleZombieNormal1_W_3(Clone)", "PeopleZombieNormal1_H_1(Clone)" }, Monsters.Select(m => m.name));
			foreach (ground_zom_mover m in Monsters)
			{
				Assert.Equal(20, m.zombie_data.life);
				Assert.Equal(5, m.zombie_data.damege);
				Assert.True(m.initVector.z == 15 || m.initVector.z == 22);
			}
			Shoot(g, "Head");
			g.Run("wait 1");
			// Second and last kill of wave 1; wave 2 must start between 3.9 s and 4.2 s after it.
			Shoot(g, "Head");
			g.Run("wait 3.9");
			Assert.Equal(1, GameSystemMgrScript.WaveLevel);
			g.Run("wait 0.3");
			Assert.Equal(2, GameSystemMgrScript.WaveLevel);
			Assert.Equal("GET READY", g.Text("SystemMessage/Label"));
			Assert.Equal(1f, Time.timeScale);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void MonstersWalkToThePlayerAndHitIt()
	{
		using (Game g = Playing(new Game()))
		{
			ground_zom_mover m = Monsters[0];
			float z = m.transform.position.z;
			g.Run("wait 1");
			Assert.True(m.transform.position.z < z);
			// Polls for up to 15 s until the first hit lands; one hit of 5 damage takes 100 to 95.
			for (int i = 0; i < 30 && Gsm.PlayerLife == 100; i++) g.Run("wait 0.5");
			Assert.Equal(95, Gsm.PlayerLife);
			Assert.Equal("left", Gsm.hurtEffectMgr.hurt_name);
			Assert.Contains("HIT", Camera.main.GetComponentsInChildren<AudioSource>().Where(a => a.clip != null).Select(a => a.clip.name));
			Assert.Equal(0.95f, Host.Find("LifeBar").GetComponent<UISlider>().sliderValue, 3);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void AMonsterActionFileEndingInABlankLineStillLoadsAndTheMonstersWalk()
	{
		using (Game g = new Game())
			WithData(g, "", d => File.AppendAllText(Path.Combine(d, "..", "monsterData", "monsterActionData", "walk_style1.txt"), "\n"), () =>
			{
				Playing(g);
				ground_zom_mover m = Monsters[0];
				float z = m.transform.position.z;
				g.Run("wait 1");
				Assert.True(m.transform.position.z < z);
				Assert.Empty(Engine.Errors);
			});
	}

	[Fact]
	public void AnHpPerkRaisesTheMaximumLifeWithTheLifeSoAHitShowsBelowAFullBar()
	{
		using (Game g = new Game())
		{
			Playing(g, Perk("hp", 20));
			for (int i = 0; i < 30 && Gsm.PlayerLife == 120; i++) g.Run("wait 0.5");
			Assert.Equal(115, Gsm.PlayerLife);
			// The bar uses the raised maximum: 115/120 ≈ 0.958, not 115/100.
			Assert.Equal(115f / 120, Host.Find("LifeBar").GetComponent<UISlider>().sliderValue, 3);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void AShadowMonsterDyingBetweenWavesDoesNotEndTheNextWave()
	{
		using (Game g = Playing(new Game()))
		{
			GameObject shadow = Engine.BuildAsset(Resources.Prefabs["Prefabs/TestMonster/ShieldZombie"]);   // the host wires no shadow prefab: a copy stands in
			shadow.GetComponent<ground_zom_mover>().IsShadow = true;
			Gsm.respawnPointScript.ShadowPeopleZombie = shadow;
			Monsters[0].SpawnShadowMonster("PeopleZombieNormal1_H_1");   // a monster's skill("spawn") event
			g.Run("wait 0.1");
			ground_zom_mover s = Monsters.Single(m => m.IsShadow);
			Shoot(g, "Head");
			g.Run("wait 1");
			Shoot(g, "Head");   // the wave's last counted kill: the next wave 4 s later
			g.Run("wait 3");
			// Called 3 s after the last counted kill; wave 2 must still start at about 4 s and
			// then stay running.
			Gsm.MonsterDead(s);   // the shadow's dead_start event, just before the second wave starts
			g.Run("wait 1.5");
			Assert.Equal(2, GameSystemMgrScript.WaveLevel);
			g.Run("wait 4");
			Assert.Equal(2, GameSystemMgrScript.WaveLevel);
			Assert.Equal("Play", Gsm.GameState);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void TheOldBossAIsSpeedBurstKeepsItsDashSpeed()
	{
		using (Game g = new Game())
		{
			MonsterStatusScript boss = new GameObject("Boss").AddComponent<MonsterStatusScript>();   // the old monster script, outside any scene
			boss.m_MonsterAIType = MonsterStatusScript.MonsterAIType.BOSS;
			boss.m_MonsterState = MonsterStatusScript.MonsterState.IDLE;
			boss.actionDeley = -1;   // its action timer fires at each call
			bool dash = false;
			// The test passes if any of the 20 calls leaves the speed at 10; "dash" keeps true
			// once set.
			for (int i = 0; i < 20; i++) { boss.MonsterAction(); dash |= boss.m_Speed == 10; }
			Assert.True(dash);
		}
	}

	[Fact]
	public void ARangedMonsterShootsAndABomberExplodesOnItsNeighbours()
	{
		using (Game g = Stage(new Game(), 51))
		{
			g.Run("wait 7.5");
			ground_zom_mover bomber = Monsters.First(m => m.name.StartsWith("BomberZombie1"));
			ground_zom_mover soldier = Monsters.First(m => m.name.StartsWith("SolderZombie1"));
			// Waits up to 300 frames for the soldier's first bullet.
			for (int i = 0; i < 300 && GameObject.Find("MonsterBullet(Clone)") == null; i++) g.Host.Frames(1);
			Assert.NotNull(GameObject.Find("MonsterBullet(Clone)"));
			int life = Gsm.PlayerLife;
			g.Run("wait 1");
			Assert.Equal("range", Gsm.hurtEffectMgr.hurt_name);
			Assert.Equal(life - 5, Gsm.PlayerLife);
			// The bomber is put 1 unit beside the soldier and killed with 1000 damage so the blast
			// reaches the soldier.
			bomber.transform.position = soldier.transform.position + new Vector3(1, 0, 0);
			bomber.Hit("Body", 1000);
			Assert.NotNull(GameObject.Find("Explosion(Clone)"));
			Assert.Equal("dead", soldier.zombie_health_mode);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void AMonsterBulletReachingThePlayerHurtsOnceWhenTwoPhysicsStepsFallInThatFrame()
	{
		using (Game g = Stage(new Game(), 51))
		{
			g.Run("wait 7.5");
			for (int i = 0; i < 300 && GameObject.Find("MonsterBullet(Clone)") == null; i++) g.Host.Frames(1);
			GameObject bullet = GameObject.Find("MonsterBullet(Clone)");
			bullet.transform.position = new Vector3(0, 1, 20);   // held off until a frame that runs two fixed steps
			// Counts the fixed steps finished by time t; the 1e-4 margin stops float rounding just
			// under a multiple of the step from losing a step.
			System.Func<float, int> steps = t => (int)((t + 1e-4f) / Time.fixedDeltaTime);
			while (steps(Time.time + Time.deltaTime) - steps(Time.time) < 2) g.Host.Frames(1);
			bullet.transform.position = new Vector3(0, 1, 3.5f);
			int life = Gsm.PlayerLife;
			g.Host.Frames(1);
			Assert.True(bullet == null);
			// Life falls by exactly 5, one hit, even though two physics steps ran in that frame.
			Assert.Equal(life - 5, Gsm.PlayerLife);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void ClickShootsOnlyInPlayHeadshotsAndMissesSpendABullet()
	{
		using (Game g = Stage(new Game()))
		{
			// This click lands while the tutorial is up, before play, so no bullet is spent.
			g.Run("wait 6.5", "click 240 160");
			Assert.Equal(12, Gsm.MyGuns[0, 0].m_BulletCount);
			g.Run("tap TutorialUI/GamePlayButton", "wait 1.5");
			ground_zom_mover m = Monsters[0];
			Shoot(g, "Body");
			Assert.Equal("11/60", g.Text("BulletCount"));
			// A body shot takes 10 of the 20 life; the next miss spends a bullet but leaves life
			// at 10.
			Assert.Equal(10, m.zombie_data.life);
			g.Run("wait 0.3", "click 20 300");
			Assert.Equal("10/60", g.Text("BulletCount"));
			Assert.Equal(10, m.zombie_data.life);
			g.Run("wait 0.3");
			Shoot(g, "Head");
			Assert.True(m.zombie_data.life <= 0);
			Assert.NotNull(Host.Find("HitMessage/HeadShot"));
			Assert.Equal("9/60", g.Text("BulletCount"));
			// The last three sound lines, in order.
			string[] heard = g.Log.Where(l => l.StartsWith("[sound] ")).TakeLast(3).ToArray();   // the shot, the kill, the headshot
			Assert.Equal("[sound] DOC-26", heard[0]);
			Assert.StartsWith("[sound] peoplezombie_dead", heard[1]);
			Assert.Equal("[sound] human_headshot", heard[2]);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void AKilledMonsterLeavesTheWaveAndIsDestroyedAtItsDeadEnd()
	{
		using (Game g = Playing(new Game()))
		{
			ground_zom_mover m = Monsters[0];
			Shoot(g, "Head");
			Assert.Equal("dead", m.zombie_health_mode);
			Assert.StartsWith("dead", m.zombie_animation.Cast<AnimationState>().First(s => s.enabled).name);
			Assert.False(m.zombie_data.head.active);
			g.Run("wait 0.3");
			Assert.Equal("1", g.Text("HitText/Label"));
			Assert.False(m == null);
			// Destruction comes between 0.3 s and 1.6 s after the kill.
			g.Run("wait 1.3");
			Assert.True(m == null);
			Assert.Single(Monsters);
			Assert.Empty(Engine.Errors);
		}
	}

	/// <summary>
	/// Passes for a monster in the dead health mode, not in the "back" doing mode, with a dead
	/// animation enabled.
	/// </summary>
	static void Dying(ground_zom_mover m)
	{
		Assert.Equal("dead", m.zombie_health_mode);
		Assert.NotEqual("back", m.zombie_doing_mode);
		Assert.StartsWith("dead", m.zombie_animation.Cast<AnimationState>().First(s => s.enabled).name);
	}

	[Fact]
	public void AKillThatOverflowsTheBashGaugeLeavesTheZombieDyingNotBackingOff()
	{
		using (Game g = new Game())   // a Barrett's body shot (120) and head shot (360) past the gauge of 100
		{
			Playing(g, () => { EasySave.saveString("Barrett XM500", "Slot01_Item"); EasySave.saveInt(1, "Barrett XM500_LV"); });
			Shoot(g, "Body");
			g.Run("wait 1.3");
			Shoot(g, "Head");
			Assert.Equal(2, Monsters.Length);
			Assert.All(Monsters, Dying);
			Assert.Empty(Engine.Errors);
		}
		using (Game g = Playing(new Game()))   // a body shot (10), then the grenade (100)
		{
			g.Run("wait 1");
			Shoot(g, "Body");
			// The grenade's 100 damage lands on both monsters, the one already hit for 10
			// included.
			g.Run("key B");
			Assert.All(Monsters, Dying);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void ClearingTheLastWaveShowsTheResultSavesItAndNextGoesToTheStore()
	{
		using (Game g = Playing(new Game()))
		{
			Shoot(g, "Head");
			g.Run("wait 1");
			Shoot(g, "Head");
			// Waits up to 10 s for wave 2's monster to show its head.
			for (int i = 0; i < 20 && GameObject.Find("Head") == null; i++) g.Run("wait 0.5");
			Shoot(g, "Head");
			g.Run("wait 4");
			Assert.Equal("MISSION COMPLETE", g.Text("SystemMessage/Label"));
			g.Run("wait 3");
			Assert.Equal("1", g.Text("Mission/Value"));
			Assert.Equal("100", g.Text("Accuracy/Value"));
			Assert.Equal("100", g.Text("Headshot/Value"));
			Assert.Equal("100", g.Text("Healthpoint/Value"));
			// 25 = stage 1 × medal 5 × 5 coins.
			Assert.Equal("25", g.Text("Total/Value"));
			Assert.Equal(25, EasySave.loadInt("Gold"));
			Assert.Equal(2, EasySave.loadInt("StoryStage"));
			Assert.Equal(5, EasySave.loadInt("RANK_001"));
			Assert.Equal(5, EasySave.loadInt("Medal"));
			Assert.Equal("0,2", File.ReadAllText(Path.Combine(g.DataDir, "killingfloor", "score.txt")).Trim());
			// The first Next stays in map1_3 and shows the medal; the second goes to the store
			// through TempScene.
			g.Run("tap NextButton", "wait 1");
			Assert.Equal("map1_3", g.Scene);
			g.Run("wait 2");
			Assert.NotNull(Host.Find("ResultUI/Medal5"));
			g.Run("tap NextButton");
			g.WaitFor("TempScene", 3).WaitFor("03 Store", 3);
			// Leaving for the store sets MissionModeType to 0.
			Assert.Equal(0, EasySave.loadInt("MissionModeType"));
			Assert.Empty(Engine.Errors);
		}
	}
}
