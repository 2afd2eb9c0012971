using UnityEngine;
using Xunit;

public class BootTests
{
	[Fact]
	public void LogoFadesBothLogosThenLoadsTheTitle()
	{
		using (Game g = new Game().Start())
		{
			Assert.Equal("00 Logo", g.Scene);
			g.Run("wait 2");
			Assert.Equal(0, Host.Find("Logo/Main_Logo").transform.localPosition.y);
			g.Run("wait 2.5");
			Assert.Equal(0, Host.Find("Logo/Sub_Logo").transform.localPosition.y);
			g.WaitFor("01 Title", 5);
			Assert.Empty(Engine.Errors);
		}
	}
}
