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
		titleOb.SetActiveRecursively(false);

		GameObject init = Button(root, "Init");
		Add<XMLLoad>(init);
		Init i = Add<Init>(init);
		i.VersionBase = Label(init.transform, "Version");
		i.MaxStage = 150;
	}

	[Scene("02 MainScene")]
	static void MainMenu()
	{
		Transform root = Go("UI Root").transform;
		Add<AutoResolution>(root.gameObject);
		Fade(root, "FadeMG");

		GameObject start = Go("MainStart", root);
		Add<LoadingMg>(start.transform, "Loading");
		MainStart ms = Add<MainStart>(start);
		ms.MainOb = Go("MainOb", root);
		ms.ToolTipOb = Go("ToolTipOb", root);
		ms.MainOb.SetActiveRecursively(false);
		ms.ToolTipOb.SetActiveRecursively(false);
	}
}
