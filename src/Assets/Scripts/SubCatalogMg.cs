/*
 * Drives the row of four store sub-tabs. It finds the tab objects by name and fills their labels
 * and fonts by system language. It lays the tabs out for one of three menus: 1 guns with four
 * tabs, 2 items and 3 premium with two tabs each. It then highlights the chosen tab and tells the
 * body view which list to show. Update_SubMenuIndex sets the menu and layout; Update_ClickIndex
 * must follow it, because it reads SubMenuType and is the only method here that calls BodyShowMg.
 */
using UnityEngine;

public class SubCatalogMg : MonoBehaviour
{
	/// <summary>
	/// Although serialized, these arrays are replaced in Init with lookups by child name, so values
	/// set in the Inspector do not survive Start.
	/// </summary>
	[SerializeField]
	Transform[] SubMenuTrans; //서브메뉴들
	[SerializeField]
	Transform[] SubMenuLabelTrans; //서브메뉴 라벨
	[SerializeField]
	UILabel[] SubMenuLableBase; //서브메뉴 라벨
	/// <summary>
	/// Each tab's spriteName switches between store_top2_select_on and store_top2_select_off to
	/// mark which tab is selected.
	/// </summary>
	UISprite[] SubMenuBG; //서브메뉴배경
	/// <summary>
	/// Click handler on each tab's Background; Init gives each one its slot number 0-3 as
	/// MenuIndex.
	/// </summary>
	SubCatalogClick[] SubCatalogClickBase;
	BodyShowMg BodyShowBase; //바디쇼 매니저
	/// <summary>
	/// Values other than 1-3 are stored but leave the tabs untouched, and Update_ClickIndex then
	/// only records the index.
	/// </summary>
	int SubMenuType; //서브메뉴 타입//1 GUNS //2 ITEMS //3 PREMIUM
	int ClickIndex; //서브 인덱스 만약 GUN이면 0,1,2,3
	bool firstStart;

	/// <summary>
	/// Scales the labels by device language: 12 for Korean, 18 for English and every other
	/// language. It reads SubMenuLabelTrans, so it must run after Init has filled that array.
	/// </summary>
	public void Set_Scale()
	{
		int i = 0;
		switch(Application.systemLanguage)
		{
		case SystemLanguage.Korean :	
			for(i=0 ; i<SubMenuLabelTrans.Length ; i++)
			{
				SubMenuLabelTrans[i].localScale = new Vector3(12f,12f,1f);
			}
			break;	
		case SystemLanguage.English :		
			for(i=0 ; i<SubMenuLabelTrans.Length ; i++)
			{
				SubMenuLabelTrans[i].localScale = new Vector3(18f,18f,1f);
			}
			break;
		default:
			for(i=0 ; i<SubMenuLabelTrans.Length ; i++)
			{
				SubMenuLabelTrans[i].localScale = new Vector3(18f,18f,1f);
			}
			break;
		}
	}

	// Use this for initialization
	void Start ()
	{
		Init();
		Set_Scale();

		// GetInt returns 0 when the key is missing. The stored value is 1-based, so 1-4 map to
		// tabs 0-3, while 0 or anything above 4 falls back to the first tab. A negative value
		// passes through as a negative index, which matches no branch in Update_ClickIndex.
		int _index = PlayerPrefs.GetInt("SubIndex");
		// Always opens the guns menu first; the click index is applied after this because
		// Update_ClickIndex branches on SubMenuType.
		Update_SubMenuIndex(1);
		if(_index == 0 || _index > 4) Update_ClickIndex(0);
		else Update_ClickIndex(_index-1);
	}

	/// <summary>
	/// Builds every reference from the hierarchy. It expects children named "01 SubMenu" to "04
	/// SubMenu", each with a Label child holding a UILabel and a Background child holding a
	/// UISprite and a SubCatalogClick. A missing child stops Init with a NullReferenceException at
	/// the next lookup.
	/// </summary>
	void Init()
	{
		SubMenuTrans = new Transform[4];
		SubMenuBG = new UISprite[4];
		SubCatalogClickBase = new SubCatalogClick[4];

		SubMenuLabelTrans = new Transform[4];
		SubMenuLableBase = new UILabel[4];
		
		for(int i=0 ; i<SubMenuTrans.Length ; i++)
		{
			// "0"+(i+1) yields "01" through "04"; a tenth tab would be looked up as "010".
			SubMenuTrans[i] = transform.Find("0"+(i+1)+" SubMenu");
			SubMenuLabelTrans[i] = SubMenuTrans[i].Find("Label");
			SubMenuLableBase[i] = SubMenuLabelTrans[i].GetComponent("UILabel") as UILabel;	
			Transform tr = SubMenuTrans[i].Find("Background");
			SubMenuBG[i] = tr.GetComponent("UISprite") as UISprite;
			SubCatalogClickBase[i] = tr.GetComponent("SubCatalogClick") as SubCatalogClick;
			SubCatalogClickBase[i].MenuIndex = i;
		}

		// The body view is found globally by the object name "04 BODY", not under this transform.
		BodyShowBase = GameObject.Find("04 BODY").GetComponent("BodyShowMg") as BodyShowMg;
	}

	/// <summary>
	/// Only 1, 2 and 3 change the layout. This does not move the highlight to a remembered tab or
	/// update the body view, so call Update_ClickIndex afterward.
	/// </summary>
	public void Update_SubMenuIndex(int _index)
	{
		SubMenuType = _index;
		if(_index == 1) GunsSubMenu();
		else if(_index == 2) ItemsSubMenu();
		else if(_index == 3) PremiumSubMenu();
	}

	void GunsSubMenu()
	{
		// Tabs sit 110 units apart along x at y 94, for example -180.58 + 110 = -70.58.
		SubMenuTrans[0].localPosition = new Vector3(-180.58f,94f,0f);
		SubMenuTrans[1].localPosition = new Vector3(-70.58f,94f,0f);
		SubMenuTrans[2].localPosition = new Vector3(39.42f,94f,0f);
		SubMenuTrans[3].localPosition = new Vector3(149.42f,94f,0f);

		int i =0;
		// Korean gets the Korean font; English and every other language share the alphabet font
		// and the English texts.
		switch(Application.systemLanguage)
		{
		case SystemLanguage.Korean :	
			for(i = 0;i<SubMenuLableBase.Length;i++)
			{
				// Resources.Load runs once per label on every menu switch.
				SubMenuLableBase[i].font = Resources.Load("font/koreaFont/kor52_font",typeof(UIFont)) as UIFont;
			}
			SubMenuLableBase[0].text = "권총";
			SubMenuLableBase[1].text = "소총";
			SubMenuLableBase[2].text = "샷건";
			SubMenuLableBase[3].text = "스나이퍼건";
			break;

		case SystemLanguage.English :		
			for(i = 0;i<SubMenuLableBase.Length;i++) 
			{
				SubMenuLableBase[i].font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
			}
			SubMenuLableBase[0].text = "HANDGUN";
			SubMenuLableBase[1].text = "AUTOMATIC";
			SubMenuLableBase[2].text = "SHOTGUN";
			SubMenuLableBase[3].text = "SNIPER RIFLE";
			break;

		default:
			for(i = 0;i<SubMenuLableBase.Length;i++)
			{
				SubMenuLableBase[i].font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
			}
			SubMenuLableBase[0].text = "HANDGUN";
			SubMenuLableBase[1].text = "AUTOMATIC";
			SubMenuLableBase[2].text = "SHOTGUN";
			SubMenuLableBase[3].text = "SNIPER RIFLE";
			break;
		}

		// The first tab starts highlighted; Update_ClickIndex then moves the highlight to the
		// clicked or remembered tab.
		SubMenuBG[0].spriteName = "store_top2_select_on";
		SubMenuBG[1].spriteName = "store_top2_select_off";
		SubMenuBG[2].spriteName = "store_top2_select_off";
		SubMenuBG[3].spriteName = "store_top2_select_off";
	}

	void ItemsSubMenu()
	{
		SubMenuTrans[0].localPosition = new Vector3(-180.58f,94f,0f);
		SubMenuTrans[1].localPosition = new Vector3(-70.58f,94f,0f);
		// Only two tabs are used, so the third and fourth are moved up to y 1000, away from the
		// row at y 94, rather than disabled; their labels are also blanked below.
		SubMenuTrans[2].localPosition = new Vector3(39.42f,1000f,0f);
		SubMenuTrans[3].localPosition = new Vector3(149.42f,1000f,0f);

		int i =0;
		switch(Application.systemLanguage)
		{
		case SystemLanguage.Korean :	
			for(i = 0;i<SubMenuLableBase.Length;i++) 
			{
				SubMenuLableBase[i].font = Resources.Load("font/koreaFont/kor52_font",typeof(UIFont)) as UIFont;
			}
			SubMenuLableBase[0].text = "액티브 아이템";
			SubMenuLableBase[1].text = "페시브 아이템";
			SubMenuLableBase[2].text = string.Empty;
			SubMenuLableBase[3].text = string.Empty;
			break;
		case SystemLanguage.English :		
			for(i = 0;i<SubMenuLableBase.Length;i++)
			{
				SubMenuLableBase[i].font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
			}
			SubMenuLableBase[0].text = "USE";
			SubMenuLableBase[1].text = "PERK";
			SubMenuLableBase[2].text = string.Empty;
			SubMenuLableBase[3].text = string.Empty;
			break;
		default:
			for(i = 0;i<SubMenuLableBase.Length;i++)
			{
				SubMenuLableBase[i].font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
			}
			SubMenuLableBase[0].text = "USE";
			SubMenuLableBase[1].text = "PERK";
			SubMenuLableBase[2].text = string.Empty;
			SubMenuLableBase[3].text = string.Empty;	
			break;
		}

		// Backgrounds 2 and 3 keep their previous sprites, since those tabs are moved out of the
		// row.
		SubMenuBG[0].spriteName = "store_top2_select_on";
		SubMenuBG[1].spriteName = "store_top2_select_off";
	}

	//프리미엄 서브메뉴 실행
	void PremiumSubMenu()
	{
		// Same two-tab layout as ItemsSubMenu, with tabs 2 and 3 moved to y 1000.
		SubMenuTrans[0].localPosition = new Vector3(-180.58f,94f,0f);
		SubMenuTrans[1].localPosition = new Vector3(-70.58f,94f,0f);
		SubMenuTrans[2].localPosition = new Vector3(39.42f,1000f,0f);
		SubMenuTrans[3].localPosition = new Vector3(149.42f,1000f,0f);

		int i =0;
		switch(Application.systemLanguage)
		{
		case SystemLanguage.Korean :	
			for(i = 0;i<SubMenuLableBase.Length;i++) 
			{
				SubMenuLableBase[i].font = Resources.Load("font/koreaFont/kor52_font",typeof(UIFont)) as UIFont;
			}
			SubMenuLableBase[0].text = "펀드";
			SubMenuLableBase[1].text = "골드";
			SubMenuLableBase[2].text = string.Empty;
			SubMenuLableBase[3].text = string.Empty;
			break;
		case SystemLanguage.English :
			for(i = 0;i<SubMenuLableBase.Length;i++)
			{
				SubMenuLableBase[i].font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
			}
			SubMenuLableBase[0].text = "DA-FUND";
			SubMenuLableBase[1].text = "GOLD";
			SubMenuLableBase[2].text = string.Empty;
			SubMenuLableBase[3].text = string.Empty;
			break;
		default:
			for(i = 0;i<SubMenuLableBase.Length;i++)
			{
				SubMenuLableBase[i].font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
			}
			SubMenuLableBase[0].text = "DA-FUND";
			SubMenuLableBase[1].text = "GOLD";
			SubMenuLableBase[2].text = string.Empty;
			SubMenuLableBase[3].text = string.Empty;	
			break;
		}

		SubMenuBG[0].spriteName = "store_top2_select_on";
		SubMenuBG[1].spriteName = "store_top2_select_off";
	}

	/// <summary>
	/// Records the chosen tab, reapplies the current menu's labels and fonts, highlights that tab
	/// and passes ClickIndex + 1 to BodyShowMg. For example, ClickIndex 2 in the guns menu lights
	/// the third background and calls Set_GUNSType(3). Tab positions are not touched, so
	/// Update_SubMenuIndex must have laid them out first.
	/// </summary>
	public void Update_ClickIndex(int _index)
	{
		ClickIndex = _index;
		int i =0;
		if(SubMenuType == 1) //GUNS
		{
			// Labels and fonts are rewritten here as in GunsSubMenu, so every click also refreshes
			// the texts.
			switch(Application.systemLanguage)
			{
			case SystemLanguage.Korean :	
				for(i = 0;i<SubMenuLableBase.Length;i++)
				{
					SubMenuLableBase[i].font = Resources.Load("font/koreaFont/kor52_font",typeof(UIFont)) as UIFont;
				}
				SubMenuLableBase[0].text = "권총";
				SubMenuLableBase[1].text = "소총";
				SubMenuLableBase[2].text = "샷건";
				SubMenuLableBase[3].text = "스나이퍼건";
				break;

			case SystemLanguage.English :		
				for(i = 0;i<SubMenuLableBase.Length;i++)
				{
					SubMenuLableBase[i].font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
				}
				SubMenuLableBase[0].text = "HANDGUN";
				SubMenuLableBase[1].text = "AUTOMATIC";
				SubMenuLableBase[2].text = "SHOTGUN";
				SubMenuLableBase[3].text = "SNIPER RIFLE";
				break;

			default:
				for(i = 0;i<SubMenuLableBase.Length;i++)
				{
					SubMenuLableBase[i].font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
				}
				SubMenuLableBase[0].text = "HANDGUN";
				SubMenuLableBase[1].text = "AUTOMATIC";
				SubMenuLableBase[2].text = "SHOTGUN";
				SubMenuLableBase[3].text = "SNIPER RIFLE";
				break;
			}

			// Exactly one of the four backgrounds is set on; indexes outside 0-3 leave the
			// highlight and the body view unchanged.
			if(ClickIndex == 0)
			{
				SubMenuBG[0].spriteName = "store_top2_select_on";
				SubMenuBG[1].spriteName = "store_top2_select_off";
				SubMenuBG[2].spriteName = "store_top2_select_off";
				SubMenuBG[3].spriteName = "store_top2_select_off";
				BodyShowBase.Set_GUNSType(1);
			}
			else if(ClickIndex == 1) 
			{
				SubMenuBG[0].spriteName = "store_top2_select_off";
				SubMenuBG[1].spriteName = "store_top2_select_on";
				SubMenuBG[2].spriteName = "store_top2_select_off";
				SubMenuBG[3].spriteName = "store_top2_select_off";
				BodyShowBase.Set_GUNSType(2);
			}
			else if(ClickIndex == 2) 
			{
				SubMenuBG[0].spriteName = "store_top2_select_off";
				SubMenuBG[1].spriteName = "store_top2_select_off";
				SubMenuBG[2].spriteName = "store_top2_select_on";
				SubMenuBG[3].spriteName = "store_top2_select_off";
				BodyShowBase.Set_GUNSType(3);
			}
			else if(ClickIndex == 3) 
			{
				SubMenuBG[0].spriteName = "store_top2_select_off";
				SubMenuBG[1].spriteName = "store_top2_select_off";
				SubMenuBG[2].spriteName = "store_top2_select_off";
				SubMenuBG[3].spriteName = "store_top2_select_on";
				BodyShowBase.Set_GUNSType(4);
			}
		}
		else if(SubMenuType == 2) //ITEMS
		{	
			switch(Application.systemLanguage)
			{
			case SystemLanguage.Korean :	
				for(i = 0;i<SubMenuLableBase.Length;i++) 
				{
					SubMenuLableBase[i].font = Resources.Load("font/koreaFont/kor52_font",typeof(UIFont)) as UIFont;
				}
				SubMenuLableBase[0].text = "액티브 아이템";
				SubMenuLableBase[1].text = "페시브 아이템";
				SubMenuLableBase[2].text = string.Empty;
				SubMenuLableBase[3].text = string.Empty;
				break;
			case SystemLanguage.English :		
				for(i = 0;i<SubMenuLableBase.Length;i++)
				{
					SubMenuLableBase[i].font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
				}
				SubMenuLableBase[0].text = "USE";
				SubMenuLableBase[1].text = "PERK";
				SubMenuLableBase[2].text = string.Empty;
				SubMenuLableBase[3].text = string.Empty;
				break;
			default:
				for(i = 0;i<SubMenuLableBase.Length;i++)
				{
					SubMenuLableBase[i].font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
				}
				SubMenuLableBase[0].text = "USE";
				SubMenuLableBase[1].text = "PERK";
				SubMenuLableBase[2].text = string.Empty;
				SubMenuLableBase[3].text = string.Empty;
				break;
			}
			
			// The items menu handles only indexes 0 and 1; any other index only relabels the tabs.
			if(ClickIndex == 0)
			{
				SubMenuBG[0].spriteName = "store_top2_select_on";
				SubMenuBG[1].spriteName = "store_top2_select_off";
				BodyShowBase.Set_ITEMSType(1);
			}
			else if(ClickIndex == 1) 
			{
				SubMenuBG[0].spriteName = "store_top2_select_off";
				SubMenuBG[1].spriteName = "store_top2_select_on";
				BodyShowBase.Set_ITEMSType(2);
			}
		}
		//프리미엄 서브메뉴 클릭
		else if(SubMenuType == 3)
		{
			switch(Application.systemLanguage)
			{
			case SystemLanguage.Korean :	
				for(i = 0;i<SubMenuLableBase.Length;i++)
				{
					SubMenuLableBase[i].font = Resources.Load("font/koreaFont/kor52_font",typeof(UIFont)) as UIFont;
				}
				SubMenuLableBase[0].text = "펀드";
				SubMenuLableBase[1].text = "골드";
				SubMenuLableBase[2].text = string.Empty;
				SubMenuLableBase[3].text = string.Empty;
				break;
			case SystemLanguage.English :		
				for(i = 0;i<SubMenuLableBase.Length;i++)
				{
					SubMenuLableBase[i].font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
				}
				SubMenuLableBase[0].text = "DA-FUND";
				SubMenuLableBase[1].text = "GOLD";
				SubMenuLableBase[2].text = string.Empty;
				SubMenuLableBase[3].text = string.Empty;
				break;
			default:
				for(i = 0;i<SubMenuLableBase.Length;i++)
				{
					SubMenuLableBase[i].font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
				}
				SubMenuLableBase[0].text = "DA-FUND";
				SubMenuLableBase[1].text = "GOLD";
				SubMenuLableBase[2].text = string.Empty;
				SubMenuLableBase[3].text = string.Empty;
				break;
			}
			
			// Premium tabs map to Set_MySHOPType 1 and 2; other indexes change nothing beyond the
			// labels.
			if(ClickIndex == 0)
			{
				SubMenuBG[0].spriteName = "store_top2_select_on";
				SubMenuBG[1].spriteName = "store_top2_select_off";
				BodyShowBase.Set_MySHOPType(1);
			}
			else if(ClickIndex == 1) 
			{
				SubMenuBG[0].spriteName = "store_top2_select_off";
				SubMenuBG[1].spriteName = "store_top2_select_on";
				BodyShowBase.Set_MySHOPType(2);
			}
		}
	}
}
