// The premium shop of "03 Store": Gold and DA-FUND packs through the billing stand-in (unpaid, paid, silent), the limits.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PremiumTests : IDisposable
{
	/// <summary>
	/// Msg, Fund and Gold are host path prefixes: Msg is completed with a line number, the others
	/// with a path inside one store panel.
	/// </summary>
	const string Msg = "#StageMessage/Label/Message_#", Fund = "#Content_PREMIUMSHOP_DA-FUND/", Gold = "#Content_PREMIUMSHOP_GLOD/";

	/// <summary>
	/// The constructor and Dispose both clear GoogleIAB's static flags and request list; xUnit
	/// makes a new instance per test, so the statics would otherwise carry over.
	/// </summary>
	public PremiumTests() { GoogleIAB.AnswerPaid = GoogleIAB.Silent = false; GoogleIAB.Requests.Clear(); }
	public void Dispose() { GoogleIAB.AnswerPaid = GoogleIAB.Silent = false; GoogleIAB.Requests.Clear(); }

	// the first-run save, then the store's premium tab on its DA-FUND (1) or GOLD (2) sub-tab
	static Game Premium(int sub, int gold = 0, int cash = 0)
	{
		// The title start writes the first-run save; the store then starts in the same Game and
		// reads the NowStage, Gold and Cash set here.
		Game g = new Game().Start("01 Title").Run("wait 0.5");
		EasySave.saveInt(5, "NowStage");
		EasySave.saveInt(gold, "Gold");
		EasySave.saveInt(cash, "Cash");
		// The sub-tab is picked by name: sub 1 taps "01 SubMenu/Background", sub 2 taps "02
		// SubMenu/Background".
		return g.Start("03 Store").Run("wait 1.5", "tap PREMIUM_touchBase", "tap 0" + sub + " SubMenu/Background", "wait 1");
	}

	/// <summary>
	/// Only requests beginning "purchase " are counted; other billing requests are left out.
	/// </summary>
	static int Purchases { get { return GoogleIAB.Requests.Count(r => r.StartsWith("purchase ")); } }
	static bool Spinner { get { return Host.Find("#InAppMG/loadingMG").GetComponent<Loading_Connect>().Loading; } }

	[Fact]
	public void GoldPackGoesToBillingUnpaidFailsAndPaidAddsTheVolume()
	{
		using (Game g = Premium(2))
		{
			Assert.Equal(new[] { "10,000", "0", "0.99 usd" }, new[] { g.Text(Gold + "Board/GoldMoney_Number/nums"), g.Text(Gold + "Board/Bonus_Num/nums"), g.Text(Gold + "Gold_Gold/Numbers") });
			g.Run("tap " + Gold + "Calculation/Image Button");
			Assert.Equal("REALLY WANT TO BUY THIS?", g.Text(Msg + 1));
			// Confirming sends the purchase and shows the spinner. Unpaid, the answer leaves Gold
			// at 0, hides the spinner and sets ContectCheck 0 and StoreTouch 1.
			g.Run("tap True_TouchCheck");
			Assert.True(Spinner);
			g.Run("wait 0.5");
			Assert.Contains("purchase azhg.gold_10000", GoogleIAB.Requests);
			Assert.Equal(0, EasySave.loadInt("Gold"));
			Assert.False(Spinner);
			Assert.Equal(new[] { 0, 1 }, new[] { PlayerPrefs.GetInt("ContectCheck"), PlayerPrefs.GetInt("StoreTouch") });
			// Eight more seconds bring no second purchase request for the unpaid attempt.
			g.Run("wait 8");
			Assert.Equal(1, Purchases);
			// Once answers are paid, the same pack adds its 10,000 to Gold, and the score label
			// shows it with a thousands separator.
			GoogleIAB.AnswerPaid = true;
			g.Run("tap " + Gold + "Calculation/Image Button", "tap True_TouchCheck", "wait 0.5");
			Assert.Equal(10000, EasySave.loadInt("Gold"));
			Assert.Equal("PURCHASE COMPLETE", g.Text(Msg + 1));
			Assert.Equal("10,000", g.Text("ScoreMg/Gold"));
			Assert.False(EasySave.fileExists("PlusVision"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void FundPackGoesToBillingUnpaidFailsAndPaidAddsTheVolume()
	{
		using (Game g = Premium(1))
		{
			g.Run("drag Item05 0 39");
			Assert.Equal(new[] { "300", "1", "2.99 usd" }, new[] { g.Text(Fund + "Board/FundMoney_Number/nums"), g.Text(Fund + "Board/Bonus_Num/nums"), g.Text(Fund + "Fund_Gold/Numbers") });
			g.Run("tap " + Fund + "Calculation/Image Button", "tap True_TouchCheck", "wait 0.5");
			// Only one purchase request exists after the unpaid attempt, and it names the 300 fund
			// pack.
			Assert.Equal(new[] { "purchase azhg.fund_300" }, GoogleIAB.Requests.Where(r => r.StartsWith("purchase ")));
			Assert.Equal(0, EasySave.loadInt("Cash"));
			Assert.False(Spinner);
			Assert.Equal(new[] { 0, 1 }, new[] { PlayerPrefs.GetInt("ContectCheck"), PlayerPrefs.GetInt("StoreTouch") });
			GoogleIAB.AnswerPaid = true;
			g.Run("tap " + Fund + "Calculation/Image Button", "tap True_TouchCheck", "wait 0.5");
			Assert.Equal(300, EasySave.loadInt("Cash"));
			Assert.Equal(0, EasySave.loadInt("Gold"));
			Assert.Equal("PURCHASE COMPLETE", g.Text(Msg + 1));
			Assert.Equal("300", g.Text("ScoreMg/Cash"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void PacksOverTheMoneyLimitsShowTheirMessageAndSendNothingEvenAfterANo()
	{
		// Gold sits just under its limit: the first 10,000 pack still gets the confirmation, since
		// 999,989,999 + 10,000 = 999,999,999. After the No and the drag, the gold pack brings the
		// limit message instead.
		using (Game g = Premium(2, 999989999, 9999901))
		{
			g.Run("tap " + Gold + "Calculation/Image Button");
			Assert.Equal("REALLY WANT TO BUY THIS?", g.Text(Msg + 1));
			g.Run("tap False_TouchCheck", "wait 0.2", "drag Item05 0 39", "tap " + Gold + "Calculation/Image Button");
			Assert.Equal(new[] { "CAN NOT BU MORE", "LIMIT = 999,999,999" }, new[] { g.Text(Msg + 1), g.Text(Msg + 2) });
			g.Run("tap False_TouchCheck", "wait 0.5", "tap 01 SubMenu/Background", "wait 1", "tap " + Fund + "Calculation/Image Button");
			Assert.Equal(new[] { "CAN NOT BU MORE", "LIMIT = 99,999" }, new[] { g.Text(Msg + 1), g.Text(Msg + 2) });
			g.Run("tap False_TouchCheck", "wait 0.5");
			Assert.Equal(0, Purchases);
			Assert.Equal(new[] { 999989999, 9999901 }, new[] { EasySave.loadInt("Gold"), EasySave.loadInt("Cash") });
			Assert.Equal(1, PlayerPrefs.GetInt("StoreTouch"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void SilentBillingEndsInCanNotConnectAfterTheRetriesAndRetriesStop()
	{
		using (Game g = Premium(2))
		{
			GoogleIAB.Silent = true;
			// With Silent set no answer arrives: after 40 seconds the spinner still shows with six
			// purchase requests. The seventh comes within ten more seconds along with the connect
			// failure, and none follows in the next 15.
			g.Run("tap " + Gold + "Calculation/Image Button", "tap True_TouchCheck", "wait 40");
			Assert.True(Spinner);
			Assert.Equal(6, Purchases);
			g.Run("wait 10");
			Assert.Equal("CAN NOT CONNECT TO SERVER", g.Text(Msg + 1));
			Assert.False(Spinner);
			Assert.Equal(7, Purchases);
			g.Run("wait 15");
			Assert.Equal(7, Purchases);
			Assert.Equal(0, PlayerPrefs.GetInt("ContectCheck"));
			Assert.Equal(0, EasySave.loadInt("Gold"));
			Assert.Empty(Engine.Errors);
		}
	}
}
