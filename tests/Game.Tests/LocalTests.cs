// In-game captions (LocalMgr) in the system language: the pause panel's and the result panel's.
using UnityEngine;
using Xunit;
using static StageTests;

public class LocalTests
{
	[Theory]
	[InlineData(SystemLanguage.English, "PLAY", "STORE", "ACCURACY :", "MISSION", "NEXT")]
	[InlineData(SystemLanguage.Korean, "계속", "상점", "정확도 :", "미션", "다음")]
	public void PauseAndResultCaptionsFollowTheLanguage(SystemLanguage language, string play, string store, string accuracy, string mission, string next)
	{
		using (Game g = Playing(new Game(language)))
		{
			// The pause panel's captions are read while paused; its play button then resumes the
			// stage.
			g.Run("tap PauseButton");
			Assert.Equal(play, g.Text("PauseUI/GamePlayButton/Label"));
			Assert.Equal(store, g.Text("PauseUI/GameStoreButton/Label"));
			g.Run("tap PauseUI/GamePlayButton");
			// Up to 40 rounds of half a second, each shooting the Head object when there is one,
			// until the result panel appears. Only heads are fired at, so accuracy is expected to
			// read 100.
			for (int i = 0; i < 40 && Host.Find("ResultUI") == null; i++)
			{
				if (GameObject.Find("Head") != null) Shoot(g, "Head");
				g.Run("wait 0.5");
			}
			Assert.Equal(accuracy, g.Text("Accuracy/Label"));
			Assert.Equal(mission, g.Text("Mission/Label"));
			Assert.Equal(next, g.Text("NextButton/Label"));
			Assert.Equal("100", g.Text("Accuracy/Value"));
			Assert.Empty(Engine.Errors);
		}
	}
}
