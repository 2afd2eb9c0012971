/*
 * Tests of the main menu and the title screen. Menu seeds the save's stage fields, starts "02
 * MainScene" and waits 1.5 seconds. Each test then taps buttons, moves sliders or presses keys,
 * and checks labels, sprite names, positions, saved values and log lines. Panels are judged by
 * local position: open ones sit at Open, closed ones at y 10000. Several tests check that one open
 * panel or message blocks the taps meant for another.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static Vector3 Pos(string path) { return Host.Find(path).transform.localPosition; }
	static readonly Vector3 Open = new Vector3(-11, 55.25f, -30);

	/// <summary>
	/// The Game is created before the saves because its constructor points Engine.DataPath at the
	/// new data folder, so EasySave writes there; MaxStage is 150 in every case.
	/// </summary>
	static Game Menu(SystemLanguage language, int story, int now, int mission)
	{
		Game g = new Game(language);
		EasySave.saveInt(150, "MaxStage");
		EasySave.saveInt(story, "StoryStage");
		EasySave.saveInt(now, "NowStage");
		EasySave.saveInt(mission, "MissionModeType");
		return g.Start("02 MainScene").Run("wait 1.5");
	}
	static Game Menu() { return Menu(SystemLanguage.English, 1, 1, 0); }

	/// <summary>
	/// Each case gives story, now and mission-mode values and the number the stage label should
	/// show.
	/// </summary>
	[Theory]
	[InlineData(3, 1, 0, "2")]        // next stage
	[InlineData(3, 3, 0, "3")]        // no further than the story stage
	[InlineData(10, 4, 1, "4")]       // mission mode: the stage itself
	[InlineData(151, 150, 0, "150")]  // past the last stage
	[InlineData(5, 0, 0, "survival")]
	public void StageLabelShowsTheStageToPlay(int story, int now, int mission, string label)
	{
		using (Game g = Menu(SystemLanguage.English, story, now, mission))
		{
			Assert.Equal("play", g.Text("01 Button/Label_Play"));
			Assert.Equal("stage", g.Text("StageLabel/Label"));
			Assert.Equal(label, g.Text("StageLabel/Num"));
		}
	}

	/// <summary>
	/// Play rewrites NowStage and MissionModeType. Story 10 with now 3 gives NowStage 4 and mode 1;
	/// story 1 with now 1 stays at 1 and mode 0; now 0 stays 0.
	/// </summary>
	[Theory]
	[InlineData(1, 1, 0, 1, 0)]
	[InlineData(10, 3, 0, 4, 1)]
	[InlineData(151, 150, 0, 150, 1)]
	[InlineData(5, 0, 0, 0, 0)]
	public void PlayFadesOutThenGoesThroughTempSceneToStage1(int story, int now, int mission, int nowAfter, int missionAfter)
	{
		using (Game g = Menu(SystemLanguage.English, story, now, mission))
		{
			// Right after the tap the fade is running and the YES sound is logged; by the time
			// TempScene loads, "Scene" names Stage1.
			g.Run("tap PlayButton");
			Assert.True(Host.Find("FadeMG").GetComponent<FadeInOut>().bRunning);
			Assert.Contains("[sound] YES", g.Log);
			g.WaitFor("TempScene", 2);
			Assert.Equal("Stage1", PlayerPrefs.GetString("Scene"));
			Assert.Equal(nowAfter, EasySave.loadInt("NowStage"));
			Assert.Equal(missionAfter, EasySave.loadInt("MissionModeType"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void AClickOnThePlaySpriteItselfAlsoGoesToStage1()
	{
		using (Game g = Menu())
		{
			Host.Find("01 Button").SendMessage("OnClick");   // the host's sprite has no collider: NGUI's click sent as it sends it
			Assert.True(Host.Find("FadeMG").GetComponent<FadeInOut>().bRunning);
			g.WaitFor("TempScene", 2);
			Assert.Equal("Stage1", PlayerPrefs.GetString("Scene"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void OptionsOpenAndSlidersSaveVolumesAndShowTheMuteIcon()
	{
		using (Game g = Menu())
		{
			Assert.Equal("ingame option", g.Text("05 Option/Label"));
			Assert.Equal("music volume", g.Text("Music/Label"));
			Assert.Equal("sound effect volume", g.Text("Sound/Label"));
			Assert.Equal("contorl sensitivity", g.Text("Sensitivity/Label"));
			Assert.Equal("Option_On", g.SpriteName("Button/Music_Switch"));
			Assert.Equal("Option_Right", g.SpriteName("Button/Contorller_Switch"));
			g.Run("tap Option");
			Assert.Equal(Open, Pos("05 Option"));
			Assert.Equal(1, PlayerPrefs.GetInt("OptionEnabled"));

			// Slider values from 0 to 1 are saved as whole steps of ten: 0.7 saves SoundVol 7 and
			// sets the sound source to 0.7, and 1 saves SensValue 10.
			g.Run("slider Music/Scroll Bar 0", "slider Sound/Scroll Bar 0.7", "slider Sensitivity/Scroll Bar 1");
			Assert.Equal(0, EasySave.loadInt("MusicVol"));
			Assert.Equal(7, EasySave.loadInt("SoundVol"));
			Assert.Equal(10, EasySave.loadInt("SensValue"));
			Assert.Equal(0f, CommonMg.Instance().MusicAudio.volume);
			Assert.Equal(0.7f, CommonMg.Instance().SoundAudio.volume, 3);
			// A music volume of 0 brings its mute icon into view at y -1.38, while the non-zero
			// sound keeps its icon parked at y 10000.
			Assert.Equal(-1.38f, Pos("Music/Cancle_Icon").y);
			Assert.Equal(10000f, Pos("Sound/Cancle_Icon").y);

			g.Run("tap Info");   // not while the options are open
			Assert.Equal(10000f, Pos("07 Info").y);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void OptionSwitchesFlipShowAndKeepTheirSetting()
	{
		using (Game g = Menu())
		{
			// The Music pref reads 1 while its switch shows Option_Off and 0 while it shows
			// Option_On.
			g.Run("tap Option", "tap Music_Switch", "tap Contorller_Switch");
			Assert.Equal("Option_Off", g.SpriteName("Button/Music_Switch"));
			Assert.Equal("Option_Left", g.SpriteName("Button/Contorller_Switch"));
			Assert.Equal(1, PlayerPrefs.GetInt("Music"));
			g.Run("tap Music_Switch");
			Assert.Equal("Option_On", g.SpriteName("Button/Music_Switch"));
			Assert.Equal(0, PlayerPrefs.GetInt("Music"));

			// Restarting the scene in the same Game reads the saved settings again, so both switch
			// sprites come back as last set.
			g.Start("02 MainScene").Run("wait 1.5");
			Assert.Equal("Option_Left", g.SpriteName("Button/Contorller_Switch"));
			Assert.Equal("Option_On", g.SpriteName("Button/Music_Switch"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void InfoTabsLinksAndClose()
	{
		using (Game g = Menu())
		{
			g.Run("tap Info");
			Assert.Equal(Open, Pos("07 Info"));
			Assert.Equal("info", g.Text("Info/Local_Label"));
			Assert.Equal("Contact US", g.Text("LContact_US/_Label"));
			Assert.Equal("credits", g.Text("LCredits/_Label"));
			g.Run("tap Option");   // not while the info is open
			Assert.Equal(10000f, Pos("05 Option").y);

			// Credits and Contact us are tabs: opening Credits puts it at zero and leaves
			// Contact_us at y 10000, and the next tap swaps them.
			g.Run("tap LCredits");
			Assert.Equal(Vector3.zero, Pos("07 Info/Credits"));
			Assert.Equal(10000f, Pos("Contact_us").y);
			// Each link tap logs one [url] line, four in all, in tap order.
			g.Run("tap LContact_US", "tap facebook", "tap gamecenter", "tap twitter", "tap pelrimex");
			Assert.Equal(Vector3.zero, Pos("Contact_us"));
			Assert.Equal(new[] { "[url] http://www.facebook.com/pages/example-page/100000000000000", "[url] http://www.apple.com/game-center/",
				"[url] https://twitter.com/example_studio", "[url] http://www.studio.example" }, g.Log.FindAll(l => l.StartsWith("[url]")));

			g.Run("tap Close");
			Assert.Equal(10000f, Pos("07 Info").y);
			Assert.Equal(0, PlayerPrefs.GetInt("InfoEnabled"));

			g.Run("tap PlayButton", "tap twitter");   // no link while the fade runs
			Assert.Equal(4, g.Log.FindAll(l => l.StartsWith("[url]")).Count);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void EscapeAsksToQuitBlocksTapsAndNoClosesYesQuits()
	{
		using (Game g = Menu())
		{
			// Escape closes the open options panel, shows the quit message at its fixed position
			// and sets StoreTouch to 0.
			g.Run("tap Option", "key Escape");
			Assert.Equal(new Vector3(0, 60, -26), Pos("StageMessage"));
			Assert.Equal("do you want to quit the game?", g.Text("Message_#1"));
			Assert.Equal(10000f, Pos("05 Option").y);
			Assert.Equal(0, PlayerPrefs.GetInt("StoreTouch"));

			// While the message is up, Play, Option and Info do nothing: a second later the scene,
			// the options and the info panel are unchanged.
			g.Run("tap PlayButton", "tap Option", "tap Info", "wait 1");
			Assert.Equal("02 MainScene", g.Scene);
			Assert.Equal(10000f, Pos("05 Option").y);
			Assert.Equal(10000f, Pos("07 Info").y);

			// No hides the message, sets StoreTouch back to 1 and leaves OptionEnabled at 0.
			g.Run("tap False_TouchCheck");
			Assert.Equal(10000f, Pos("StageMessage").y);
			Assert.Equal(1, PlayerPrefs.GetInt("StoreTouch"));
			Assert.Equal(0, PlayerPrefs.GetInt("OptionEnabled"));

			// Yes on a second Escape sets the host's Quit flag.
			g.Run("key Escape", "tap True_TouchCheck");
			Assert.True(g.Host.Quit);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void TitleBackgroundCrossFadesEveryFiveSecondsWithoutProLabel()
	{
		using (Game g = new Game().Start("01 Title"))
		{
			// The two backgrounds use different atlases. At 5.5 seconds the first is mid-fade; at
			// 7 it is clear and shows a new sprite while the second is unchanged; six seconds
			// later the first is opaque again.
			UISlicedSprite s1 = Host.Find("TitleBg1").GetComponent<UISlicedSprite>(), s2 = Host.Find("TitleBg2").GetComponent<UISlicedSprite>();
			string first = s1.spriteName, second = s2.spriteName;
			Assert.StartsWith("start_shot", first);
			Assert.NotEqual(s1.atlas, s2.atlas);
			Assert.Null(Host.Find("ProLabel"));
			g.Run("wait 5.5");
			Assert.InRange(s1.alpha, 0.1f, 0.9f);
			g.Run("wait 1.5");
			Assert.Equal(0f, s1.alpha);
			Assert.NotEqual(first, s1.spriteName);
			Assert.Equal(second, s2.spriteName);
			g.Run("wait 6");
			Assert.Equal(1f, s1.alpha);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void HiddenTitleButtonsClearAllThenResetTheSave()
	{
		using (Game g = new Game().Start("01 Title"))
		{
			// AllClear fills the save: StoryStage 151, fixed gold and cash, RANK_150 between 1 and
			// 5, and Medal equal to the sum of RANK_001 to RANK_150.
			g.Run("wait 1", "tap AllClear");
			Assert.Equal(151, EasySave.loadInt("StoryStage"));
			Assert.Equal(99997420, EasySave.loadInt("Gold"));
			Assert.Equal(94510, EasySave.loadInt("Cash"));
			Assert.Equal(Enumerable.Range(1, 150).Sum(i => EasySave.loadInt("RANK_" + i.ToString("000"))), EasySave.loadInt("Medal"));   // the ranks' sum
			Assert.InRange(EasySave.loadInt("RANK_150"), 1, 5);

			// Init then puts back the first-run values, including version 1.01 and StoreTouch 1,
			// with no PlusVision entry.
			g.Run("tap Init");
			Assert.Equal(1, EasySave.loadInt("StoryStage"));
			Assert.Equal(1, EasySave.loadInt("NowStage"));
			Assert.Equal(0, EasySave.loadInt("Gold"));
			Assert.Equal(0, EasySave.loadInt("Cash"));
			Assert.Equal(0, EasySave.loadInt("RANK_150"));
			Assert.Equal("1.01", EasySave.loadString("GameVision"));
			Assert.False(EasySave.fileExists("PlusVision"));
			Assert.Equal(1, PlayerPrefs.GetInt("StoreTouch"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void EndingReturnsToTheTitle()
	{
		using (Game g = new Game().Start("congratulationScene"))
		{
			// The ending scene is still loaded at 2.5 seconds and reaches the title within one
			// more second.
			g.Run("wait 2.5");
			Assert.Equal("congratulationScene", g.Scene);
			g.WaitFor("01 Title", 1);
		}
	}

	[Fact]
	public void KoreanLabels()
	{
		// A now of 0 makes the stage number show the survival caption, here in Korean.
		using (Game g = Menu(SystemLanguage.Korean, 1, 0, 0))
		{
			Assert.Equal("시작", g.Text("01 Button/Label_Play"));
			Assert.Equal("스테이지", g.Text("StageLabel/Label"));
			Assert.Equal("서바이벌", g.Text("StageLabel/Num"));
			Assert.Equal("정보", g.Text("Info/Local_Label"));
			Assert.Equal("개발사 SNS", g.Text("LContact_US/_Label"));
			Assert.Equal("만든 사람", g.Text("LCredits/_Label"));
			Assert.Equal("게임 옵션", g.Text("05 Option/Label"));
			Assert.Equal("  배경음", g.Text("Music/Label"));
			Assert.Equal(" 효과음", g.Text("Sound/Label"));
			Assert.Equal(" 조작감도", g.Text("Sensitivity/Label"));
			g.Run("key Escape");
			Assert.Equal("종료하시겠습니까?", g.Text("Message_#1"));
			Assert.Empty(Engine.Errors);
		}
	}
}
