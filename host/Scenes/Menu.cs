// Scenes of the menus: "01 Title" and "02 MainScene".
using UnityEngine;

public static partial class Scenes
{
	[Scene("01 Title")]
	static void Title()
	{
		Transform root = Go("UI Root").transform;
		Add<AutoResolution>(root.gameObject);
		Fade(root, "FadeMG");

		GameObject start = Go("TitleStart", root);
		Add<LoadingMg>(start.transform, "Loading");
		GameObject titleOb = Go("TitleOb", start.transform);
		Add<TitleStart>(start).TitleOb = titleOb;

		GameObject tap = Go("TapToTheStart", titleOb.transform);
		Sliced(tap.transform, "Background", "title_tap_bg");
		Button<TouchCheck>(tap.transform, "TouchBase");
		Add<TapToTheStart>(tap).UILabelBase = Label(tap.transform, "Label");
		// Runs after TapToTheStart and its parts are built, so the whole TitleOb subtree starts
		// inactive. Host.Find only matches objects active in the hierarchy, so "tap TouchBase"
		// logs "no active object" until TitleOb is switched back on. TitleStart holds the
		// reference to TitleOb for that.
		titleOb.SetActiveRecursively(false);

		GameObject init = Button(root, "Init");
		Add<XMLLoad>(init);
		Init i = Add<Init>(init);
		i.VersionBase = Label(init.transform, "Version");
		i.MaxStage = 150;
		Button<AllClearMg>(root, "AllClear");

		GameObject bg = Go("TitleBg", root);
		TextureChangeMg tc = Add<TextureChangeMg>(bg);
		// Datas gets exactly two atlases, in this order; the two sliced sprites made next go to
		// the same TextureChangeMg twice, once as transforms and once as sprites.
		Set(tc, "Datas", new UIAtlas[] { Atlas("title_shot_a"), Atlas("title_shot_b") });
		UISlicedSprite s1 = Sliced(bg.transform, "TitleBg1"), s2 = Sliced(bg.transform, "TitleBg2");
		Set(tc, "TitleBg1", s1.transform);
		Set(tc, "TitleBg2", s2.transform);
		Set(tc, "TitleSprite1", s1);
		Set(tc, "TitleSprite2", s2);
		Set(tc, "ProLabelGO", Label(root, "ProLabel", "pro").gameObject);
		Set(tc, "titleChangeVision", true);
	}

	[Scene("02 MainScene")]
	static void MainMenu()
	{
		Transform root = Go("UI Root").transform;
		Add<AutoResolution>(root.gameObject);
		FadeInOut fade = Fade(root, "FadeMG");

		GameObject start = Go("MainStart", root);
		Add<LoadingMg>(start.transform, "Loading");
		MainStart ms = Add<MainStart>(start);
		ms.MainOb = Go("MainOb", root);
		ms.ToolTipOb = Go("ToolTipOb", root);
		Transform main = ms.MainOb.transform;

		GameObject buttons = Go("01 Button", main);
		Label(buttons.transform, "Label_Play");
		Label(buttons.transform, "StageLabel/Label");
		Label(buttons.transform, "StageLabel/Num");
		Add<StageNumLabel>(buttons.transform, "StageLabel");
		Set(Add<ExternalButtonMg>(buttons), "FadeBase", fade);
		Button<PlayButton>(buttons.transform, "PlayButton");

		Button<OptionButton>(main, "Option");
		Label(main, "Info/Local_Label");
		Button<InfoButton>(main, "Info");

		Transform opt = Go("05 Option", main, 0, 10000).transform;
		Label(opt, "Label");
		Add<OptionLabel>(opt.gameObject);
		// Each of the five names yields a sprite and an OptionSwitch button at the one path
		// "Button/<name>_Switch", which Host.Find can reach by that suffix, for example
		// "Button/Music_Switch".
		foreach (string s in new[] { "Language", "Contorller", "Music", "Sound", "Virbration" })
		{
			Sprite(opt, "Button/" + s + "_Switch");
			Button<OptionSwitch>(opt, "Button/" + s + "_Switch");
		}
		Add<OptionState>(opt.gameObject);
		Volume<MusicControl>(opt, "Music");
		Volume<SoundControl>(opt, "Sound");
		Volume<SensitivityConotrol>(opt, "Sensitivity");

		Transform info = Go("07 Info", main, 0, 10000).transform;
		int tab = 0;
		// tab starts at 0 and is raised before each use, so ClickIndex runs 1, 2, 3 for
		// LContact_US, LCredits and Close, in that order.
		foreach (string s in new[] { "LContact_US", "LCredits", "Close" }) Set(Button<LabelClick>(info, s), "ClickIndex", ++tab);
		Label(info, "LContact_US/_Label");
		Label(info, "LCredits/_Label");
		Sprite(info, "SelectBox");
		Sprite(info, "Info_BG/middle_line");
		Transform contact = Go("Contact_us", info).transform;
		// Makes one WebLink button for each value of WebLinkType, named by the value's ToString
		// and given that value as myType, so a new enum member gets a button with no other change
		// here.
		foreach (WebLink.WebLinkType t in System.Enum.GetValues(typeof(WebLink.WebLinkType))) Button<WebLink>(contact, t.ToString()).myType = t;
		Go("Credits", info, 0, 10000);
		Add<LabelMg>(info.gameObject);

		Transform msg = Go("StageMessage", main, 0, 10000).transform;
		Sprite(msg, "Button/False");
		Sprite(msg, "Button/True");
		Set(Button<TouchCheck>(msg, "Button/False_TouchCheck"), "ImMessageBox", true);
		Set(Button<TouchCheck>(msg, "Button/True_TouchCheck"), "ImMessageBox", true);
		Sprite(msg, "Label/_bg");
		Label(msg, "Label/Message_#1");
		Label(msg, "Label/Message_#2");
		Add<StageMessage>(msg.gameObject);

		// Both subtrees are switched off only after every child is built, so all of them start
		// inactive and are skipped by Host.Find and Host.Show. MainStart keeps the two references
		// assigned at the top.
		ms.MainOb.SetActiveRecursively(false);
		ms.ToolTipOb.SetActiveRecursively(false);
	}

	// an option slider: "Scroll Bar", "Label" and the mute icon "Cancle_Icon"
	static void Volume<T>(Transform parent, string name) where T : Component
	{
		// Each setting gets its own "Scroll Bar" carrying UIScrollBar, the component Host's slider
		// command requires. For example "slider Music/Scroll Bar 0.5" splits into four words; the
		// two middle ones rejoin as "Music/Scroll Bar", Find matches that path suffix, and
		// scrollValue becomes 0.5. T goes on the container, not on the bar.
		GameObject go = Go(name, parent);
		Add<UIScrollBar>(go.transform, "Scroll Bar");
		Label(go.transform, "Label");
		Sprite(go.transform, "Cancle_Icon");
		Add<T>(go);
	}
}
