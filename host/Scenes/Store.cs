// The store "03 Store" (guns, items, premium shop) and its list row prefab "sources_Item".
using UnityEngine;

public static partial class Scenes
{
	[Scene("03 Store")]
	static void Store()
	{
		Transform root = Go("UI Root").transform;
		FadeInOut fade = Fade(root, "FadeMG");
		GameObject storeOb = Go("StoreOb", root);
		Transform s = storeOb.transform;

		// The atlas arrays are filled in fixed orders: guns as HandGun, AutoMatic, ShotGun,
		// Sniper; item atlases as use then perk; premium atlases as fund then gold.
		StoreAtalsMg atlas = Add<StoreAtalsMg>(Go("10 AtlasMg", s));
		atlas.GunsBigAtlas = new[] { Atlas("HandGun"), Atlas("AutoMatic"), Atlas("ShotGun"), Atlas("Sniper") };
		atlas.ItemsBigAltas = new[] { Atlas("UseBig"), Atlas("PerkBig") };
		atlas.ItemsMiniAltas = new[] { Atlas("UseMini"), Atlas("PerkMini") };
		atlas.PreiumBigAtas = new[] { Atlas("FundBig"), Atlas("GoldBig") };

		GameObject score = Go("ScoreMg", s);
		foreach (string n in new[] { "Gold", "Cash", "Medal" }) Label(score.transform, n);
		Add<ScoreMg>(score);
		// i from 0 to 2 is cast to CheatType for both the button's name and MyType, so the name is
		// "Cheat_" plus the member's name. A value with no matching member would print as its
		// number.
		for (int i = 0; i < 3; i++)
		{
			GameObject c = Button(score.transform, "Cheat_" + (CheatStore.CheatType)i);
			Add<TouchCheck>(c);
			Add<CheatStore>(c).MyType = (CheatStore.CheatType)i;
		}

		// Host.Run keeps the leading "#": a comment starts only at a "#" that opens the line or
		// follows a space and is itself followed by a space or the line's end. So "tap
		// #StageMessage/Button/True_TouchCheck" reaches Find with the "#" intact.
		GameObject msg = Go("#StageMessage", s, 0, 10000);
		foreach (string n in new[] { "False", "True" }) Sprite(msg.transform, "Button/" + n, "button_" + n);
		// Both touch checks get ImMessageBox set, as in the main menu's message box.
		foreach (string n in new[] { "False_TouchCheck", "True_TouchCheck" }) Set(Button<TouchCheck>(msg.transform, "Button/" + n), "ImMessageBox", true);
		Sprite(msg.transform, "Label/_bg", "message_bg");
		Label(msg.transform, "Label/Message_#1");
		Label(msg.transform, "Label/Message_#2");
		Add<StoreMessageMg>(msg);

		GameObject inApp = Go("#InAppMG", s);
		// The connecting indicator sits under #InAppMG, and InAppMG gets its listener added on
		// that same object.
		GameObject connect = Go("loadingMG", inApp.transform, 0, 10000);
		Sprite(connect.transform, "Loading", "Loading_003");
		Add<Loading_Connect>(connect);
		Add<InAppMG>(inApp).GoogleIABEventListenerBase = Add<GoogleIABEventListener>(inApp);

		GameObject buttons = Go("01 Button", s);
		Label(buttons.transform, "Label_Play");
		Label(buttons.transform, "StageLabel/Label");
		Button<PlayButton>(buttons.transform, "PlayButton");
		Button<TouchCheck>(buttons.transform, "ExitButton/_TouchBase");
		Add<ExitButton>(buttons.transform, "ExitButton");
		Set(Add<ExternalButtonMg>(buttons), "FadeBase", fade);

		Transform body = Go("04 BODY", s).transform;
		GunsContent(body);
		UseContent(body);
		PerkContent(body);
		// The two premium panels differ only in their names, in the kind that picks the Fund or
		// Gold components, and in the money label's name.
		ShopContent(body, "#Content_PREMIUMSHOP_DA-FUND", "Fund", "FundMoney_Number");
		ShopContent(body, "#Content_PREMIUMSHOP_GLOD", "Gold", "GoldMoney_Number");

		GameObject catalog = Go("02 Catalog", s);
		Sprite(catalog.transform, "SelectBox", "store_top_select");
		// "0" + i gives "01 Label" and "01 TouchBase" through "03 Label" and "03 TouchBase", each
		// label paired with a CatalogClick button.
		for (int i = 1; i <= 3; i++)
		{
			Label(catalog.transform, "0" + i + " Label");
			Button<CatalogClick>(catalog.transform, "0" + i + " TouchBase");
		}
		Add<CatalogMg>(catalog);

		Add<BodyShowMg>(body.gameObject);
		GameObject list = Go("#ListMenu", body);
		GameObject drag = Go("_Drag", list.transform, 0, 19);
		GameObject grid = Go("Grid", drag.transform);
		Add<RowGrid>(grid);
		ItemMg im = Add<ItemMg>(list);
		// The name matches the Prefab attribute on StoreRow below.
		im.sources_Item = Resources.Load("sources_Item", typeof(Transform)) as Transform;
		im._Drag = drag;
		im._Grid = grid;
		Add<UIDraggablePanel>(drag);
		// SpringPanel is added switched off, next to the UIDraggablePanel on the same drag object.
		Add<SpringPanel>(drag).enabled = false;
		DragContor dc = Add<DragContor>(drag);
		dc.SelectBoxBase = Sprite(list.transform, "SelectBox", "store_list_selectbox");
		im.DragContorBase = dc;
		// Sets DragContorBase on the loaded row itself, which needs the DragTouchCheck that
		// StoreRow adds. If the load yields no Transform, the as cast gives null and this line
		// throws.
		im.sources_Item.GetComponent<DragTouchCheck>().DragContorBase = dc;

		GameObject sub = Go("03 SUB_Catalog", s);
		Add<XMLLoad>(sub);
		// Makes four submenus, "01 SubMenu" to "04 SubMenu". Each Background is a sprite and also
		// the button that carries SubCatalogClick.
		for (int i = 1; i <= 4; i++)
		{
			Label(sub.transform, "0" + i + " SubMenu/Label");
			Sprite(sub.transform, "0" + i + " SubMenu/Background", "store_top2_select_off");
			Add<SubCatalogClick>(Button(sub.transform, "0" + i + " SubMenu/Background"));
		}
		Add<SubCatalogMg>(sub);

		GameObject start = Go("StoreStart", root);
		Add<LoadingMg>(start.transform, "Loading");
		StoreStartMg ss = Add<StoreStartMg>(start);
		ss.StoreOb = storeOb;
		ss.DragOb = drag;

		GameObject tip = Go("09 StoreTip", root);
		// The captions are Local/Local_buyLabel and so on. The equip caption sits apart under
		// "Local_Qeuip", while the tip sprites' list includes "equip".
		foreach (string n in new[] { "buy", "exit", "play", "select" }) Label(tip.transform, "Local/Local_" + n + "Label");
		Label(tip.transform, "Local_Qeuip/Local_equipLabel");
		Set(Button<TouchCheck>(tip.transform, "_Touch_Base"), "ImStoreTipCheck", true);
		foreach (string n in new[] { "buy", "equip", "exit", "play", "select" }) Sprite(tip.transform, "Tip_" + n, "tip_" + n);
		Add<StoreTipMg>(tip);
		ss.StoreTip = tip;

		// Both are switched off after building, so Host.Find sees none of their children.
		// StoreStartMg holds StoreOb, StoreTip and the drag object.
		storeOb.SetActiveRecursively(false);
		tip.SetActiveRecursively(false);
	}

	// NGUI's UIGrid on the list's "Grid": the rows stand one under another, 39 units apart
	class RowGrid : MonoBehaviour
	{
		/// <summary>
		/// Every LateUpdate places the children in transform order at x 0, z 0 and y 0, -39, -78
		/// and on, so the fourth row lands at -117. Local positions set elsewhere are overwritten,
		/// and removing a row moves the later ones up on the next pass.
		/// </summary>
		void LateUpdate()
		{
			int row = 0;
			foreach (Transform t in transform) t.localPosition = new Vector3(0, -39 * row++, 0);
		}
	}

	// the list row: DragItemLayout with its parts, touched to scroll the list
	[Prefab("sources_Item")]
	static GameObject StoreRow()
	{
		GameObject row = Button(null, "sources_Item");
		Transform t = row.transform;
		Sliced(t, "_Background", "store_list_have");
		Sprite(t, "Label_ItmeState");
		UISprite tex = Sprite(t, "ItemTexture");
		Sprite(t, "01 Name/BG", "store_list_name");
		Label(t, "01 Name/Label");
		Sprite(t, "02 Bonus+/BG", "store_list_bonus");
		foreach (string n in new[] { "Bonus", "Nums", "Plus" }) Label(t, "02 Bonus+/" + n);
		Sprite(t, "03 Lock", "store_list_lock");
		Sprite(t, "04 Blank", "store_list_blank");
		// Only _Item_Texture of the ItemBase is set, to the ItemTexture sprite made above.
		Add<DragItemLayout>(row).myItemBase = new DragItemLayout.ItemBase { _Item_Texture = tex };
		Add<DragTouchCheck>(row);
		Add<UIDragPanelContents>(row);
		return row;
	}

	static void Explanation(Transform panel)
	{
		Label(panel, "Explanation/Explanation_Message");
		Label(panel, "Explanation/Local_Label");
		Add<ExplanationBase>(panel, "Explanation");
	}

	/// <summary>
	/// Every price block gets MyPos -25 and the icon_gold sliced sprite. premium picks
	/// DollarPriceNum over PriceNum for the number and sets bPremiumShop. The BuyMg is returned,
	/// but the callers here ignore it.
	/// </summary>
	static BuyMg Price(Transform panel, string name, bool premium = false)
	{
		Transform p = Go(name, panel).transform;
		Sliced(p, "Label", "icon_gold");
		UILabel n = Label(p, "Numbers");
		if (premium) Add<DollarPriceNum>(n.gameObject); else Add<PriceNum>(n.gameObject);
		BuyMg b = Add<BuyMg>(p.gameObject);
		b.bPremiumShop = premium;
		b.MyPos = -25;
		return b;
	}

	/// <summary>
	/// Returns the container so each caller adds its own buy control: Guns_BuyContorl,
	/// Use_BuyCountorl, Perk_BuyCountorl, Fund_BuyCountorl or Gold_BuyCountorl.
	/// </summary>
	static GameObject Calculation(Transform panel, string name)
	{
		GameObject c = Go(name, panel);
		Sprite(c.transform, "Image Button", "middle_slot_up_middle_on");
		Add<TouchCheck>(Button(c.transform, "Image Button"));
		Label(c.transform, "BuyTex");
		return c;
	}

	/// <summary>
	/// slot adds a sliced "Slot" sprite; the perk item passes true and the use item false.
	/// </summary>
	static void ItemShow(Transform panel, string name, bool slot)
	{
		Sprite(panel, name + "/_BG", "item_bg");
		Sprite(panel, name + "/Item_Tex");
		Sliced(panel, name + "/Checked", "checked");
		if (slot) Sliced(panel, name + "/Slot");
		Label(panel, name + "/Label");
	}

	// a slot of the items: Items_Slot or Use_Slot
	static T ItemSlot<T>(Transform mg, string name, int n) where T : Component
	{
		// Each slot gets its own new ItemsSlot as MySlotMg and its 1-based number as mySlot. Both
		// are passed by name, since T is only known as a Component here.
		Transform p = Go(name, mg).transform;
		Sprite(p, "Slot_ItemBG", "middle_slot_up_middle_off");
		Label(p, "Slot_Item_Name");
		Label(p, "Slot_Label");
		Sprite(p, "Slot_LabelBg", "middle_slot_down_middle_off");
		Button<TouchCheck>(p, "TouchBase");
		T s = Add<T>(p.gameObject);
		Set(s, "MySlotMg", new ItemsSlot());
		Set(s, "mySlot", n);
		return s;
	}

	static void GunsContent(Transform body)
	{
		Transform g = Go("#Content_GUNS", body, 0, -13).transform;
		Sprite(g, "Guns_ItemMg/_BG", "item_bg");
		Sliced(g, "Guns_ItemMg/Item_Tex");
		Sprite(g, "Guns_ItemMg/Lock", "lock");
		Sliced(g, "Guns_ItemMg/Checked", "checked");
		Sliced(g, "Guns_ItemMg/Slot");
		Label(g, "Guns_ItemMg/Label");
		Add<Guns_Item>(g, "Guns_ItemMg");

		// Current_LV and Next_Lv get identical boards: a fire label with Guns_FireNumber, time and
		// accuracy rows with Guns_SecNumber, bullet up and down numbers, and a level label.
		foreach (string lv in new[] { "Current_LV", "Next_Lv" })
		{
			Transform b = Path(g, "Board/" + lv).transform;
			Add<Guns_FireNumber>(Label(b, "01 Fire").gameObject);
			foreach (string n in new[] { "02 Time", "03 Accuracy" })
			{
				Label(b, n + "/Label");
				Label(b, n + "/Sec");
				Add<Guns_SecNumber>(b, n);
			}
			Label(b, "04 Bullet/UpNum");
			Label(b, "04 Bullet/DownNum");
			Add<Guns_Bullet>(b, "04 Bullet");
			Label(b, "05 Level/Label");
			Add<Guns_LevelNumber>(b, "05 Level");
		}
		Guns_BoardMg board = Add<Guns_BoardMg>(g, "Board");
		// Both board bases are separate new Current_LV instances, the next-level one included.
		board.CurrentLvBase = new Current_LV();
		board.Next_LvBase = new Current_LV();

		Price(g, "Gold");
		Add<Guns_BuyContorl>(Calculation(g, "Calculation"));

		Transform sl = Go("Guns_Slot", g).transform;
		Label(sl, "Label_EQUIP");
		Sliced(sl, "Label_EQUIPBG", "middle_equip_off");
		// Makes two gun slots, Slot_01 and Slot_02, with mySlot 1 and 2.
		for (int i = 1; i <= 2; i++)
		{
			Transform p = Go("Slot_0" + i, sl).transform;
			Sliced(p, "Slot_BG", "middle_slot_down_middle_off");
			Label(p, "Slot_Label");
			Label(p, "Slot_Item_Name");
			Sprite(p, "Slot_ItemBG", "middle_slot_up_middle_off");
			Button<TouchCheck>(p, "TouchBase");
			Add<Guns_Slot>(p.gameObject).mySlot = i;
		}
		Add<Guns_SlogMG>(sl.gameObject);

		UILabel medals = Label(g, "Guns_Lock/Medal_Numbers");
		// The PriceNum on Medal_Numbers gets its own label as NumberBase.
		Set(Add<PriceNum>(medals.gameObject), "NumberBase", medals);
		Add<Guns_LockMg>(g, "Guns_Lock");
		Explanation(g);
		Add<Guns_ContentMG>(g.gameObject);
	}

	static void UseContent(Transform body)
	{
		Transform u = Go("#Content_ITEMS_USE", body, 0, 10000).transform;
		ItemShow(u, "Use_Item", false);
		Add<Use_Item>(u, "Use_Item");
		Add<Use_ItemNum>(Label(u, "Board/Item_Num").gameObject);
		Add<Use_BoabrdMg>(u, "Board");
		Price(u, "Use_Gold10");
		Price(u, "Use_Gold30");
		// Calculation10 carries buy10 and Calculation30 carries buy30, beside the Use_Gold10 and
		// Use_Gold30 price blocks.
		Add<Use_BuyCountorl>(Calculation(u, "Calculation10")).Mytype = Use_BuyCountorl.BuyType.buy10;
		Add<Use_BuyCountorl>(Calculation(u, "Calculation30")).Mytype = Use_BuyCountorl.BuyType.buy30;
		Transform sl = Go("Use_Slot", u).transform;
		Label(sl, "Label_EQUIP");
		Sprite(sl, "EquipBG", "middle_equip_off");
		// The use items have a single slot, numbered 1.
		ItemSlot<Use_Slot>(sl, "Slot_01", 1);
		Add<Use_SlotMg>(sl.gameObject);
		Explanation(u);
		Add<UseItems_ContentMG>(u.gameObject);
	}

	static void PerkContent(Transform body)
	{
		Transform p = Go("#Content_ITEMS_PERK", body, 0, 10000).transform;
		ItemShow(p, "Perk_Item", true);
		Add<Perk_Item>(p, "Perk_Item");
		// Two boards times six names give twelve labels, Board/Current/Level_Label through
		// Board/Next/Percent.
		foreach (string b in new[] { "Current", "Next" })
			foreach (string n in new[] { "Level_Label", "Level_Nums", "Nums", "plus", "Item_Data", "Percent" }) Label(p, "Board/" + b + "/" + n);
		Sprite(p, "Board/_background/Item_Lebel");
		Add<Items_BoabrdMg>(p, "Board");
		Price(p, "Perk_Gold");
		Add<Perk_BuyCountorl>(Calculation(p, "Calculation"));
		Transform sl = Go("Perk_Slot", p).transform;
		Label(sl, "Label_EQUIP");
		Sprite(sl, "EquipBG", "middle_equip_off");
		// Makes three perk slots, Slot_01 to Slot_03, numbered 1 to 3.
		for (int i = 1; i <= 3; i++) ItemSlot<Items_Slot>(sl, "Slot_0" + i, i);
		Add<Perk_SlotMg>(sl.gameObject);
		Explanation(p);
		Add<PerkItems_ContentMG>(p.gameObject);
	}

	// the premium shop panels: kind "Fund" or "Gold"
	static void ShopContent(Transform body, string name, string kind, string money)
	{
		Transform p = Go(name, body, 0, 10000).transform;
		Sprite(p, kind + "_Item/_BG", "item_bg");
		Sprite(p, kind + "_Item/Item_Tex");
		Label(p, kind + "_Item/Label");
		// Only the exact kind "Fund" picks the Fund components; any other kind, "Gold" included,
		// gets the Gold ones.
		bool fund = kind == "Fund";
		if (fund) Add<Fund_Item>(p, "Fund_Item"); else Add<Gold_Item>(p, "Gold_Item");
		Label(p, "Board/" + money + "/nums");
		Label(p, "Board/Bonus_Num/Bonus");
		Label(p, "Board/Bonus_Num/nums");
		Sprite(p, "Board/MoneyType");
		if (fund)
		{
			Add<FundMoney_Number>(p, "Board/" + money);
			Add<Fund_BonusPercent>(p, "Board/Bonus_Num");
			Add<Fund_BoardMg>(p, "Board");
		}
		else
		{
			Add<GoldMoney_Number>(p, "Board/" + money);
			Add<Gold_BonusPercent>(p, "Board/Bonus_Num");
			Add<Gold_BoardMg>(p, "Board");
		}
		// The price block is named kind plus "_Gold", so the fund panel's is "Fund_Gold". Passing
		// premium as true gives it DollarPriceNum and sets bPremiumShop.
		Price(p, kind + "_Gold", true);
		GameObject calc = Calculation(p, "Calculation");
		if (fund) Add<Fund_BuyCountorl>(calc); else Add<Gold_BuyCountorl>(calc);
		Explanation(p);
		if (fund) Add<FundShop_ContentMG>(p.gameObject); else Add<GoldShop_ContentMG>(p.gameObject);
	}
}
