// Scenes of the start: the logo splash, the title, the transit scene and the ending.
using UnityEngine;

public static partial class Scenes
{
	[Scene("00 Logo")]
	static void Logo()
	{
		GameObject logo = Go("Logo");
		Sprite(logo.transform, "Main_Logo", "main_logo");
		Sprite(logo.transform, "Sub_Logo", "sub_logo");
		Fade(logo.transform, "Fade");
		Add<Logo>(logo);
		Add<set_quality>(Go("set_quality"));
	}

	[Scene("TempScene")]
	static void Temp()
	{
		Add<TempSceneScript>(Go("TempScene")).EndTime = 1;
	}

	[Scene("congratulationScene")]
	static void Congratulation()
	{
		Add<ToBeContinueScene>(Go("ToBeContinueScene")).EndTime = 3;
	}
}
