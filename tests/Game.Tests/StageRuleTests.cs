// Stage rules: the medal thresholds and coins of a clear, the rank kept on a weaker replay, the guns' shot delay.
using UnityEngine;
using Xunit;
using static StageTests;

public class StageRuleTests
{
	/// Headshots on every monster until the result shows, each monster first getting its share of misses (spent bullets).
	static void Clear(Game g, int misses)
	{
		g.Run("wait 6.5");
		if (Host.Find("TutorialUI/GamePlayButton") != null) g.Run("tap TutorialUI/GamePlayButton", "wait 1.5");
		for (int i = 0, k = 0; i < 200 && Host.Find("ResultUI/NextButton") == null; i++)
		{
			if (Gsm.MyGuns[0, 0].m_BulletCount == 0) g.Run("key R", "wait 1.3");
			if (GameObject.Find("Head") == null) { }
			else if (misses > 0 && k++ < 7) { g.Run("click 20 300"); misses--; }
			else { Shoot(g, "Head"); k = 0; }
			g.Run("wait 0.2");
		}
	}

	// points = hp 100 + combo (1+2 in the first wave, then 1; 3 when a reload breaks it) + headshot% + accuracy% (3 hits / all shots)
	[Theory]
	[InlineData(5, 0, 5)]   // 304 (<=5: >=160)
	[InlineData(2, 9, 4)]   // 154 (>=140)
	[InlineData(3, 21, 3)]  // 127 (>=120)
	[InlineData(6, 0, 4)]   // 304 (>5: >=280)
	[InlineData(6, 1, 3)]   // 254 (>=240)
	[InlineData(6, 2, 2)]   // 224 (>=200)
	[InlineData(6, 4, 1)]   // 188
	public void TheClearsPointsGiveTheMedalByTheStagesThresholdsAndStageTimesMedalTimesFiveCoins(int stage, int misses, int medal)
	{
		using (Game g = Stage(new Game(), stage))
		{
			Clear(g, misses);
			Assert.Equal("100", g.Text("Healthpoint/Value"));
			// The coins are stage × medal × 5: stage 6 with medal 3 pays 90. StoryStage then moves
			// on to stage + 1.
			Assert.Equal((stage * medal * 5).ToString(), g.Text("Total/Value"));
			Assert.Equal(stage * medal * 5, EasySave.loadInt("Gold"));
			Assert.Equal(medal, EasySave.loadInt("RANK_00" + stage));
			Assert.Equal(medal, EasySave.loadInt("Medal"));
			Assert.Equal(stage + 1, EasySave.loadInt("StoryStage"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Theory]
	[InlineData(5, 5, 9)]  // a weaker replay keeps the rank and the medal total
	[InlineData(2, 4, 8)]  // a better one raises both by the difference
	public void AReplayHalvesTheCoinsKeepsTheStoryStageAndRaisesTheRankOnlyWhenBeaten(int rank, int newRank, int medals)
	{
		using (Game g = new Game())
		{
			g.Start("01 Title").Run("wait 0.5");
			EasySave.saveInt(1, "MissionModeType");
			EasySave.saveInt(12, "NowStage");
			EasySave.saveInt(rank, "RANK_012");
			EasySave.saveInt(4 + rank, "Medal");
			EasySave.saveInt(100, "Gold");
			g.Host.Start("Stage1");
			Clear(g, 0);
			Assert.Equal("12", g.Text("Mission/Value"));
			Assert.Equal("120", g.Text("Total/Value"));
			Assert.Equal(220, EasySave.loadInt("Gold"));
			Assert.Equal(newRank, EasySave.loadInt("RANK_012"));
			Assert.Equal(medals, EasySave.loadInt("Medal"));
			Assert.Equal(1, EasySave.loadInt("StoryStage"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void NextAfterTheLastStageGoesToTheEndingThenTheTitle()
	{
		using (Game g = new Game())
		{
			g.Start("01 Title").Run("wait 0.5");
			// MaxStage 1 makes stage 1 the last stage.
			EasySave.saveInt(1, "MaxStage");
			g.Host.Start("Stage1");
			Clear(g, 0);
			g.Run("wait 4", "tap NextButton");
			g.WaitFor("TempScene", 3).WaitFor("congratulationScene", 3).WaitFor("01 Title", 5);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void AShotSoonerThanTheGunsShotDelaySpendsNoBulletNorHitsAndAHeldAutomaticFiresAtThatRate()
	{
		using (Game g = Playing(new Game()))
		{
			ground_zom_mover m = Monsters[0];
			Shoot(g, "Body");
			g.Run("wait 0.1");
			// The second shot, 0.1 s after the first, spends no bullet and deals no damage. A shot
			// 0.2 s after the first fires.
			Shoot(g, "Body");
			Assert.Equal("11/60", g.Text("BulletCount"));
			Assert.Equal(10, m.zombie_data.life);
			g.Run("wait 0.1", "click 20 300");
			Assert.Equal("10/60", g.Text("BulletCount"));
		}
		using (Game g = new Game())
		{
			g.Start("01 Title").Run("wait 0.5");
			EasySave.saveString("AK-47", "Slot01_Item");
			EasySave.saveInt(1, "AK-47_LV");
			g.Host.Start("Stage1");
			g.Run("wait 6.5", "tap TutorialUI/GamePlayButton", "wait 1.5", "hold 20 300 1");
			Assert.Equal("27/175", g.Text("BulletCount")); // 8 shots in 32 frames held: one each 4 frames (0.1 s delay)
			Assert.Empty(Engine.Errors);
		}
	}
}
