// The store "03 Store": tips, tabs, list, guns, perks, grenades, money, leaving, cheats, premium packs.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks the store scene: tips, tabs and sub-tabs, the scrolling list and its detail panel, buying
/// and equipping guns, perks and grenades, the messages and leaving. Enter starts the title so that
/// its save exists, overwrites NowStage, Gold, Cash and Medal, then loads "03 Store" and waits 1.5
/// s. Tests tap and drag UI paths, then read labels, sprite names, local positions and save keys. A
/// panel whose local y is 10000 counts as hidden, and -13 is where the shown content panel sits. In
/// these tests each 39 px of list drag moves the selection one row, e.g. a drag of 78 followed by
/// 39 lands three rows down.
/// </summary>
public class StoreTests
{
	/// <summary>
	/// Guns prefixes paths inside the guns content panel; Msg is the first text line of the message
	/// box, read after buy, refuse and quit prompts.
	/// </summary>
	const string Guns = "#Content_GUNS/", Msg = "#StageMessage/Label/Message_#1";

	// the first-run save written by the title, then the store (stage > 2: no tips)
	static Game Enter(int nowStage = 5, int gold = 0, int cash = 0, int medal = 0)
	{
		// The title runs first so that the values below overwrite its save.
		Game g = new Game().Start("01 Title").Run("wait 0.5");
		EasySave.saveInt(nowStage, "NowStage");
		EasySave.saveInt(gold, "Gold");
		EasySave.saveInt(cash, "Cash");
		EasySave.saveInt(medal, "Medal");
		// The store loads only after the money and stage are set, so it shows them.
		return g.Start("03 Store").Run("wait 1.5");
	}

	/// <summary>
	/// Local y in the parent's space; hidden panels and tips are parked at 10000.
	/// </summary>
	static float Y(string path) { return Host.Find(path).transform.localPosition.y; }

	[Fact]
	public void EnteringShowsTheStoreAndFirstVisitTipsBlockTapsUntilTouched()
	{
		// Stage 1 is a first visit, so the tips are shown.
		using (Game g = Enter(1))
		{
			Assert.NotNull(Host.Find("StoreOb"));
			Assert.Equal(-79.9f, Y("09 StoreTip/Tip_buy"), 2);
			Assert.Equal(0, PlayerPrefs.GetInt("StoreTouch"));
			// The tip blocks this tap: the sub-menu still reads HANDGUN.
			g.Run("tap ITEM_touchBase");
			Assert.Equal("HANDGUN", g.Text("01 SubMenu/Label"));
			// Touching the tip base dismisses it, so the next tap switches the tab.
			g.Run("tap _Touch_Base", "tap ITEM_touchBase");
			Assert.Equal(10000, Y("09 StoreTip/Tip_buy"));
			Assert.Equal("USE", g.Text("01 SubMenu/Label"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void TabsShowTheirSubTabsAndPanels()
	{
		using (Game g = Enter())
		{
			g.Run("wait 1.5", "tap ITEM_touchBase");
			Assert.Equal(new[] { "USE", "PERK" }, new[] { g.Text("01 SubMenu/Label"), g.Text("02 SubMenu/Label") });
			Assert.Equal(-13, Y("#Content_ITEMS_USE"));
			Assert.Equal(10000, Y("#Content_GUNS"));
			Assert.Equal("Basic_Graned", g.Text("Use_Item/Label"));
			g.Run("tap 02 SubMenu/Background");
			Assert.Equal("store_top2_select_on", g.SpriteName("02 SubMenu/Background"));
			Assert.Equal(-13, Y("#Content_ITEMS_PERK"));
			g.Run("tap PREMIUM_touchBase");
			Assert.Equal("DA-FUND", g.Text("01 SubMenu/Label"));
			Assert.Equal(-13, Y("#Content_PREMIUMSHOP_DA-FUND"));
			g.Run("tap 02 SubMenu/Background");
			Assert.Equal(-13, Y("#Content_PREMIUMSHOP_GLOD"));
			g.Run("tap GUNS_touchBase", "tap 04 SubMenu/Background");
			Assert.Equal("SNIPER RIFLE", g.Text("04 SubMenu/Label"));
			Assert.Equal("M24", g.Text(Guns + "Guns_ItemMg/Label"));
			Assert.Equal("YOU CAN ATTACK THROUGH OTHER ZOMBIES", g.Text(Guns + "Explanation/Local_Label"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void DraggingTheListSelectsARowAndFillsTheDetails()
	{
		using (Game g = Enter(medal: 10))
		{
			// Two rows down: M1911, affordable on medals, so the lock panel is hidden.
			g.Run("wait 1.5", "drag Item05 0 78");
			Assert.Equal("store_list_select", g.SpriteName("Item06/_Background"));
			Assert.Equal("M1911", g.Text(Guns + "Guns_ItemMg/Label"));
			Assert.Equal("3,500", g.Text(Guns + "Gold/Numbers"));
			Assert.Equal("BUY", g.Text(Guns + "Calculation/BuyTex"));
			Assert.Equal(10000, Y(Guns + "Guns_Lock"));
			// 78 + 39 = 117 px, three rows: the Glock-18 needs 15 medals, more than the 10 held.
			g.Run("drag Item05 0 39");
			Assert.Equal("Glock-18", g.Text(Guns + "Guns_ItemMg/Label"));
			Assert.Equal(39.3f, Y(Guns + "Guns_Lock"), 2);
			Assert.Equal("15", g.Text(Guns + "Guns_Lock/Medal_Numbers"));
			Assert.Equal(0.3f, Host.Find("Item07/01 Name/Label").GetComponent<UILabel>().color.a, 2);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void TheBoardsFireNumberShowsADownLevelAgainAfterABlank()
	{
		using (Game g = Enter())
		{
			g.Run("wait 1.5");
			Guns_FireNumber fire = Host.Find("Next_Lv/01 Fire").GetComponent<Guns_FireNumber>();
			fire.Update_MyState(0, 0);   // nothing in the store asks for the down level: the states called directly
			// A state of (0, 0) hides the number; (3, 9) shows "9" at y 11.25.
			Assert.Equal(10000, Y("Next_Lv/01 Fire"));
			fire.Update_MyState(3, 9);
			Assert.Equal(11.25f, Y("Next_Lv/01 Fire"), 2);
			Assert.Equal("9", g.Text("Next_Lv/01 Fire"));
		}
	}

	[Fact]
	public void BuyingAGunTakesGoldRaisesTheLevelAndEquipsIntoASlot()
	{
		using (Game g = Enter(gold: 20000))
		{
			g.Run("wait 1.5", "drag Item05 0 39", "tap Calculation/Image Button");
			Assert.Equal("REALLY WANT TO BUY THIS?", g.Text(Msg));
			// Refusing leaves the gold untouched.
			g.Run("tap False_TouchCheck");
			Assert.Equal(20000, EasySave.loadInt("Gold"));
			g.Run("tap Calculation/Image Button", "tap True_TouchCheck", "wait 0.2");
			// The P-228 costs 2,000: 20,000 becomes 18,000, shown with a thousands comma.
			Assert.Equal(18000, EasySave.loadInt("Gold"));
			Assert.Equal("18,000", g.Text("ScoreMg/Gold"));
			Assert.Equal(1, EasySave.loadInt("P-228_LV"));
			Assert.Equal("UPGRADE", g.Text(Guns + "Calculation/BuyTex"));
			Assert.Equal(51.14f, Y("09 StoreTip/Tip_equip"), 2);
			g.Run("tap _Touch_Base", "tap Slot_02/TouchBase");
			// With the new P-228 selected, tapping slot 2 equips it there and saves its index.
			Assert.Equal("P-228", EasySave.loadString("Slot02_Item"));
			Assert.Equal("P-228", g.Text("Slot_02/Slot_Item_Name"));
			Assert.Equal("middle_slot_up_middle_on2", g.SpriteName("Slot_02/Slot_ItemBG"));
			Assert.Equal("slot_list_slotmark_2", g.SpriteName("Item05/Label_ItmeState"));
			Assert.Equal(1, EasySave.loadInt("Slot02_Index"));
			Assert.Equal(1, PlayerPrefs.GetInt("SubIndex"));
			g.Run("tap Slot_01/TouchBase");
			// Tapping slot 1 with the P-228 already in slot 2 leaves DOC-26 in slot 1.
			Assert.Equal("DOC-26", EasySave.loadString("Slot01_Item"));
			g.Run("tap Calculation/Image Button", "tap True_TouchCheck", "wait 0.2");
			Assert.Equal(2, EasySave.loadInt("P-228_LV"));
			// The upgrade copies the level 2 data's damage into the slot's saved values.
			Assert.Equal(XMLLoad.Instance().GunsDatas["P-228_2"].m_Damege, EasySave.loadInt("Slot02_m_Damege"));
			g.Run("drag Item05 0 78", "tap Slot_01/TouchBase");
			// Selecting M1911, never bought, and tapping slot 1 also leaves DOC-26.
			Assert.Equal("DOC-26", EasySave.loadString("Slot01_Item"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void GunPurchaseRules()
	{
		using (Game g = Enter(gold: 100))
		{
			g.Run("wait 1.5", "drag Item05 0 39", "tap Calculation/Image Button");
			Assert.Equal("NOT ENOUGH GOLDS!!", g.Text(Msg));
			// Yes on the short-of-gold message opens the premium GOLD panel.
			g.Run("tap True_TouchCheck");
			Assert.Equal("GOLD", g.Text("02 SubMenu/Label"));
			Assert.Equal(-13, Y("#Content_PREMIUMSHOP_GLOD"));
			g.Run("tap GUNS_touchBase", "wait 1", "drag Item05 0 78", "tap Calculation/Image Button");
			Assert.Equal("NOT ENOUGH MEDALS!!", g.Text(Msg));
			g.Run("tap False_TouchCheck", "drag Item05 0 234", "tap Calculation/Image Button");
			Assert.Equal("Golden Eagle", g.Text(Guns + "Guns_ItemMg/Label"));
			Assert.Equal("icon_cash", g.SpriteName(Guns + "Gold/Label"));
			// Golden Eagle is priced in cash, and 0 cash is short.
			Assert.Equal("NOT ENOUGH FUNDS!!", g.Text(Msg));
			g.Run("tap False_TouchCheck");
			EasySave.saveInt(100, "Cash");
			g.Run("tap Calculation/Image Button", "tap True_TouchCheck", "wait 0.2");
			// Exactly 100 cash buys it, leaving 0.
			Assert.Equal(0, EasySave.loadInt("Cash"));
			Assert.Equal(1, EasySave.loadInt("Golden Eagle_LV"));
			Assert.Equal(10000, Y(Guns + "Calculation"));
			EasySave.saveInt(1000, "Cash");
			g.Run("tap Calculation/Image Button");
			Assert.Equal(1, EasySave.loadInt("Golden Eagle_LV"));
			// After this purchase the buy panel is hidden and a tap gives no message and no level.
			Assert.Equal(10000, Y("#StageMessage"));
			EasySave.saveInt(5, "DOC-26_LV");
			EasySave.saveInt(99999, "Gold");
			g.Run("drag Item12 0 -312", "tap Calculation/Image Button");
			Assert.Equal("DOC-26", g.Text(Guns + "Guns_ItemMg/Label"));
			Assert.Equal(10000, Y("#StageMessage"));
			// A DOC-26 at level 5 also takes a tap with no message and keeps level 5.
			Assert.Equal(5, EasySave.loadInt("DOC-26_LV"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void PerksAreBoughtWithTheirCurrencyAndEquippedOrUnequippedByTapping()
	{
		using (Game g = Enter(gold: 5000))
		{
			g.Run("tap ITEM_touchBase", "tap 02 SubMenu/Background", "wait 1");
			Assert.Equal("HEALTH  +", g.Text("Item04/01 Name/Label"));
			Assert.Equal("icon_gold", g.SpriteName("Perk_Gold/Label"));
			Assert.Equal("2,000", g.Text("Perk_Gold/Numbers"));
			g.Run("tap Perk_Slot/Slot_01/TouchBase");
			// Tapping a perk slot before the perk is bought leaves it empty.
			Assert.Equal("middle_slot_up_empty", EasySave.loadString("PerkSlot01_Item"));
			g.Run("tap #Content_ITEMS_PERK/Calculation/Image Button");
			Assert.Equal("REALLY WANT TO BUY THIS?", g.Text(Msg));
			g.Run("tap True_TouchCheck", "wait 0.2");
			Assert.Equal(1, EasySave.loadInt("Increase_HP_LV"));
			Assert.Equal("3,000", g.Text("ScoreMg/Gold"));
			// After the first level the price shown doubles from 2,000 to 4,000, and the next
			// level is 2.
			Assert.Equal("4,000", g.Text("Perk_Gold/Numbers"));
			Assert.Equal("2", g.Text("Board/Next/Level_Nums"));
			g.Run("tap Perk_Slot/Slot_02/TouchBase");
			Assert.Equal("Increase_HP", EasySave.loadString("PerkSlot02_Item"));
			Assert.Equal("HEALTH+", g.Text("Perk_Slot/Slot_02/Slot_Item_Name"));
			Assert.Equal("hp", EasySave.loadString("PerkSlot02_m_Option"));
			g.Run("tap Perk_Slot/Slot_03/TouchBase");
			// A second slot does not take the perk already in slot 2.
			Assert.Equal("middle_slot_up_empty", EasySave.loadString("PerkSlot03_Item"));
			g.Run("tap Perk_Slot/Slot_02/TouchBase");
			// Tapping the slot holding the perk unequips it.
			Assert.Equal("middle_slot_up_empty", EasySave.loadString("PerkSlot02_Item"));
			Assert.Equal("empty", g.Text("Perk_Slot/Slot_02/Slot_Item_Name"));
			g.Run("drag Item04 0 78");
			Assert.Equal("icon_cash", g.SpriteName("Item06/Label_ItmeState"));
			Assert.Equal("icon_cash", g.SpriteName("Perk_Gold/Label"));
			g.Run("tap #Content_ITEMS_PERK/Calculation/Image Button");
			// The cash-priced perk two rows down cannot be bought with 0 cash.
			Assert.Equal("NOT ENOUGH FUNDS!!", g.Text(Msg));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void GrenadePacksAddToTheirStockUpTo999AndFillTheUseSlot()
	{
		using (Game g = Enter(gold: 5000, cash: 100))
		{
			g.Run("tap ITEM_touchBase", "wait 1");
			Assert.Equal("10", g.Text("Board/Item_Num"));
			Assert.Equal("icon_gold", g.SpriteName("Use_Gold10/Label"));
			g.Run("tap Calculation30/Image Button", "tap True_TouchCheck", "wait 0.2");
			Assert.Equal(40, EasySave.loadInt("Basic_Graned_Num"));
			// The 30 pack adds 30 (10 to 40) for 2,700 gold.
			Assert.Equal(2300, EasySave.loadInt("Gold"));
			Assert.Equal("40", g.Text("Board/Item_Num"));
			Assert.Equal("2,300", g.Text("ScoreMg/Gold"));
			EasySave.saveInt(990, "Basic_Graned_Num");
			g.Run("tap Calculation10/Image Button");
			// 990 + 10 would pass 999, so the pack is refused.
			Assert.Equal("LIMIT = 999", g.Text("#StageMessage/Label/Message_#2"));
			g.Run("tap True_TouchCheck", "wait 0.2");   // the message hides its Yes off the screen
			// The Yes button sits off the screen, so the tap only logs and the stock stays 990.
			Assert.Contains("[host] \"UI Root/StoreOb/#StageMessage/Button/True_TouchCheck\" is off the screen", g.Log);
			Assert.Equal(990, EasySave.loadInt("Basic_Graned_Num"));
			g.Run("tap False_TouchCheck", "wait 0.2");
			Assert.Equal(990, EasySave.loadInt("Basic_Graned_Num"));
			g.Run("tap Use_Slot/Slot_01/TouchBase");
			Assert.Equal("middle_slot_up_empty", EasySave.loadString("UseSlot_Item"));
			g.Run("tap Use_Slot/Slot_01/TouchBase");
			// Each tap on the use slot toggles it between empty and the selected grenade.
			Assert.Equal("Basic_Graned", EasySave.loadString("UseSlot_Item"));
			g.Run("drag Item04 0 39");
			Assert.Equal("icon_cash", g.SpriteName("Use_Gold10/Label"));
			g.Run("tap Use_Slot/Slot_01/TouchBase");
			// Selecting the cash grenade and tapping the filled slot keeps Basic_Graned.
			Assert.Equal("Basic_Graned", EasySave.loadString("UseSlot_Item"));
			g.Run("tap Calculation10/Image Button", "tap True_TouchCheck", "wait 0.2");
			Assert.Equal(10, EasySave.loadInt("Ultra_Graned_Num"));
			// The 10 pack of the cash grenade costs 50 of the 100 cash.
			Assert.Equal(50, EasySave.loadInt("Cash"));
			Assert.Equal("50", g.Text("ScoreMg/Cash"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void CheatsAddMoneyAndLeavingGoesToTheMenuOrTheNextStage()
	{
		using (Game g = Enter())
		{
			g.Run("tap Cheat_gold", "tap Cheat_cash", "tap Cheat_medal");
			// The three cheats add 10,000 gold, 1,000 cash and 10 medals.
			Assert.Equal(new[] { "10,000", "1,000", "10" }, new[] { g.Text("ScoreMg/Gold"), g.Text("ScoreMg/Cash"), g.Text("ScoreMg/Medal") });
			g.Run("key Escape");
			Assert.Equal("do you want to quit the game?", g.Text(Msg));
			g.Run("tap False_TouchCheck", "wait 1");
			// No on the quit prompt keeps the store open.
			Assert.Equal("03 Store", g.Scene);
			g.Run("tap ExitButton/_TouchBase", "wait 1");
			g.WaitFor("TempScene", 3);
			// Exit leaves through TempScene, with the target scene named in PlayerPrefs.
			Assert.Equal("02 MainScene", PlayerPrefs.GetString("Scene"));
			g.Start("03 Store").Run("wait 1.5", "tap PlayButton", "wait 1");
			Assert.Equal("Stage1", PlayerPrefs.GetString("Scene"));
			// Play sets NowStage from 5 to 1 and heads for "Stage1" through TempScene.
			Assert.Equal(1, EasySave.loadInt("NowStage"));
			Assert.Equal("TempScene", g.Scene);
			Assert.Empty(Engine.Errors);
		}
	}
}
