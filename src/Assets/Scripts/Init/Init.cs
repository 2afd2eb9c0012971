/*
 * Picks a graphics level from the device generation at start, then waits for the XML data to load
 * and either builds a new save or upgrades an existing one by its stored version string. GameInit
 * writes defaults for each saved key group: perk slots, the use slot, settings, stage ranks,
 * currencies, weapon levels and the two gun slots. AllDelete walks most of the same key names to
 * remove them. Keys for a slot are built as a prefix, the slot index and a field name, so the
 * Init_, delete_ and Save_ helpers for a slot must build matching names. Version steps run in
 * order and each writes its own version string, so the stored value ends at the newest step
 * reached.
 */
using UnityEngine;

public class Init : MonoBehaviour
{
	public bool Test = false;
	public CGun GTest;
	public CGun Slot01Gun;
	
	/// <summary>
	/// Found on the same GameObject in Start; Update polls its LoadCheck before any save data is
	/// written.
	/// </summary>
	public XMLLoad XMLMg;
	/// <summary>
	/// Number of stages whose RANK keys are written or deleted; set to 150 by GameInit and
	/// Init_v1_0, and reloaded from the save by AllDelete.
	/// </summary>
	public int MaxStage;
	/// <summary>
	/// True from Start until the XML load finishes; Update then runs the save setup once and clears
	/// it.
	/// </summary>
	public bool xmlLoadingCheck = false;
	public UILabel VersionBase;
	/// <summary>
	/// Set from the Inspector to wipe the save at runtime; Update clears it after one use.
	/// </summary>
	public bool TestAllDelete;
	// Use this for initialization
	void Start ()
	{
		xmlLoadingCheck = true;
		
		XMLMg = GetComponent("XMLLoad") as XMLLoad;
		
        // Devices in the first group get level 1 with Simple quality, and the iPhone 4 gets level
        // 2 with Simple. Every other generation, listed or not, gets level 3 with Beautiful.
        if (iPhoneSettings.generation == iPhoneGeneration.iPad1Gen || iPhoneSettings.generation == iPhoneGeneration.iPhone3GS || iPhoneSettings.generation == iPhoneGeneration.iPodTouch3Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen)
        {
            PlayerPrefs.SetInt("graphic_level", 1);
            QualitySettings.currentLevel = QualityLevel.Simple;
        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4)
        {
            PlayerPrefs.SetInt("graphic_level", 2);
            QualitySettings.currentLevel = QualityLevel.Simple;
        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouchUnknown || iPhoneSettings.generation == iPhoneGeneration.iPhone5 || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPadUnknown || iPhoneSettings.generation == iPhoneGeneration.iPhoneUnknown)
        {
            PlayerPrefs.SetInt("graphic_level", 3);
            QualitySettings.currentLevel = QualityLevel.Beautiful;
        }
        else
        {
            PlayerPrefs.SetInt("graphic_level", 3);
            QualitySettings.currentLevel = QualityLevel.Beautiful;
        } 
	}
	#region method
	public void InitPlusVision()
	{
		// Adds a bonus with caps. For example, 999,980,000 gold plus 30,000 would be
		// 1,000,010,000, so it is cut to 999,999,999; cash is capped at 9,999,999 the same way.
		int Gold = EasySave.loadInt("Gold") + 30000;
		if (Gold > 999999999)
			Gold = 999999999;
		EasySave.saveInt(Gold,"Gold");
		int cash = EasySave.loadInt("Cash") + 300;
		if (cash > 9999999)
			cash = 9999999;
		EasySave.saveInt(cash,"Cash");
	}
	public void Init_v1_0()
	{
        // Version 1.0 step: on a new save it runs right after GameInit, and it calls
        // InitPlusVision only when the PlusVision key holds 1.
        EasySave.saveInt(5, "RateStage");
        EasySave.saveInt(150, "MaxStage"); // 라운드 수
		MaxStage = 150;
		if(EasySave.loadInt("PlusVision") == 1)
			InitPlusVision();
		// Written last, so the save reads as 1.0 only once the steps above are done; Init_v1_01
		// then moves it on.
		EasySave.saveString("1.0", "GameVision");
	}

	public void Init_v1_01()
	{
		// Only stamps the version; a 1.0 save reaches here from Update, and a new save reaches it
		// right after Init_v1_0.
		EasySave.saveString("1.01", "GameVision");
	}
	#endregion 
	// Update is called once per frame
	void Update ()
	{

		if(xmlLoadingCheck)
		{
			// Waits for XMLMg, since GameInit and AllDelete read name lists and item and gun
			// tables from XMLLoad.Instance().
			if(XMLMg.LoadCheck)
			{
				// Cleared first so the setup below runs once per Start.
				xmlLoadingCheck = false;
			
				// No GameVision key means a new save: all defaults are written, then each version
				// step runs in order, so the label ends up showing 1.01.
				if (!EasySave.fileExists("GameVision")) 
				{
					GameInit();
					Init_v1_0();
					Init_v1_01();
					PlayerPrefs.SetInt("StoreTouch",1);
					VersionBase.text = "v " + EasySave.loadString("GameVision");
				}
				else
				{
					// A 1.0 save gets only the 1.01 step and keeps its other keys; any other
					// version string is left as it is.
					if(EasySave.loadString("GameVision") == "1.0")
					{
						Init_v1_01();
					}
					VersionBase.text = "v " + EasySave.loadString("GameVision");
					PlayerPrefs.SetInt("StoreTouch",1);
				}

			}

			// Runs on every frame while the load is pending, as well as on the frame it ends.
			PlayerPrefs.SetInt("StoreTouch",1);
		}

		if(TestAllDelete)
		{
			TestAllDelete = false;
			// GameVision is removed here because AllDelete leaves it; without that key, the next
			// run of the load check takes the new-save branch.
			EasySave.deleteFile("GameVision");
			AllDelete();
		}
	}

	void GameInit()
	{
		// Clears all PlayerPrefs keys, graphic_level among them, so the device check below has to
		// set it again.
		PlayerPrefs.DeleteAll();

        if (iPhoneSettings.generation == iPhoneGeneration.iPad1Gen || iPhoneSettings.generation == iPhoneGeneration.iPhone3GS || iPhoneSettings.generation == iPhoneGeneration.iPodTouch3Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen)
        {
            PlayerPrefs.SetInt("graphic_level", 1);
            QualitySettings.currentLevel = QualityLevel.Simple;
        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4)
        {
            PlayerPrefs.SetInt("graphic_level", 2);
            QualitySettings.currentLevel = QualityLevel.Simple;
        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouchUnknown || iPhoneSettings.generation == iPhoneGeneration.iPhone5 || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPadUnknown || iPhoneSettings.generation == iPhoneGeneration.iPhoneUnknown)
        {
            PlayerPrefs.SetInt("graphic_level", 3);
            QualitySettings.currentLevel = QualityLevel.Beautiful;
        }
        else
        {
            PlayerPrefs.SetInt("graphic_level", 3);
            QualitySettings.currentLevel = QualityLevel.Beautiful;

        } 

		//퍽슬롯 초기화 - 장착상태의 퍽의 정보를 담아 놓음

		Init_PerkSlotInit(1);
		Init_PerkSlotInit(2);
		Init_PerkSlotInit(3);

		EasySave.saveInt(0,"GunItemCount");


		// Every perk named in the XML data starts at level 0, under the key made of the perk name
		// plus _LV.
		for(int i=0; i< XMLLoad.Instance().PerkName.Length; i++)
		{
			EasySave.saveInt(0,XMLLoad.Instance().PerkName[i] + "_LV");
		}
		EasySave.saveInt(150,"MaxStage");
		MaxStage = 150;

		//사용슬롯 초기화 - 사용슬롯 설정값 초기화
		Init_UseSlot();
		
		EasySave.saveInt(10,"Basic_Graned_Num");
		EasySave.saveInt(-1,"Ultra_Graned_Num");
		// Must come after Init_UseSlot, which sets UseSlot_Item to the empty marker; in the other
		// order the lookup below would build middle_slot_up_empty_10.
		EasySave.saveString("Basic_Graned","UseSlot_Item");
		
		//사용슬롯 초기화 - 사용슬롯에 아이템 규격표 저장
		//해당 아이템을 Easy 세이브에 저장
		CItems tempItems;
		// Item table keys are an item name plus a level suffix, here Basic_Graned_10; that entry's
		// fields are then copied into the UseSlot_Item_m_ keys.
		tempItems = XMLLoad.Instance().ItemsDatas[EasySave.loadString("UseSlot_Item")+"_10"];
		SlotSave_Use(tempItems);			
				
		
		EasySave.saveInt(5,"SensValue");
		EasySave.saveInt(5,"MusicVol");
		EasySave.saveInt(5,"SoundVol");
		//라운드별 별모음
		for(int i =0; i< MaxStage; i++)
		{
			// Pads the stage number to three digits: i = 0 gives RANK_001, i = 9 gives RANK_010
			// and i = 99 gives RANK_100. AllDelete builds the same names.
			if(1 + i > 99)
				EasySave.saveInt(0,"RANK_" + (i+1));
			else if(1 + i > 9)
				EasySave.saveInt(0,"RANK_0" + (i+1));
			else
				EasySave.saveInt(0,"RANK_00" + (i+1));
		}
		//스토리 모드 설정
		EasySave.saveInt(1,"StoryStage");
		EasySave.saveInt(1,"NowStage");
		
		//사냥 모드 설정
		EasySave.saveInt(0,"MissionModeType");

		//보유 금액
		EasySave.saveInt(0,"Gold");
		EasySave.saveInt(0,"Cash");
		EasySave.saveInt(0,"Medal");
		

		//무기 기본 설정
		for(int i=0; i< XMLLoad.Instance().HandGunName.Length; i++)
		{
			// Each handgun, shotgun, automatic and sniper name from the XML lists starts at level
			// 0.
			EasySave.saveInt(0, XMLLoad.Instance().HandGunName[i] + "_LV");
		}
		
		for(int i=0; i<XMLLoad.Instance().ShotGunName.Length; i++)
		{
			EasySave.saveInt(0, XMLLoad.Instance().ShotGunName[i] + "_LV");
		}
		
		for(int i=0; i<XMLLoad.Instance().AutoMaticName.Length; i++)
		{
			EasySave.saveInt(0, XMLLoad.Instance().AutoMaticName[i] + "_LV");
		}
		
		for(int i=0; i<XMLLoad.Instance().SniperiFileName.Length; i++)
		{
			EasySave.saveInt(0, XMLLoad.Instance().SniperiFileName[i] + "_LV");
		}
		
		//총기 슬롯

		EasySave.saveInt(5,"GunsMaxItem");
		// Some keys below are written more than once; the values that stick are GunsMaxItem 5,
		// Slot01_Index 2, Slot02_Index 0, Slot01_Item DOC-26 and Slot02_Item middle_slot_up_empty.
		EasySave.saveInt(5,"GunsMaxItem");
		EasySave.saveInt(2,"Slot01_Index");
		EasySave.saveInt(0,"Slot02_Index");
		EasySave.saveInt(5,"GunsMaxItem");
		EasySave.saveString("middle_slot_up_empty","Slot01_Item");
		EasySave.saveString("middle_slot_up_empty","Slot02_Item");
		EasySave.saveInt(2,"Slot01_Index");
		EasySave.saveInt(0,"Slot02_Index");
		EasySave.saveString("DOC-26","Slot01_Item");
		// Sets the starting gun to level 1 after the weapon loops, so if its name is in one of
		// those lists, the 0 written there is replaced.
		EasySave.saveInt(1,EasySave.loadString("Slot01_Item") + "_LV");
		
		//총기 슬롯 있던것
		Slot01Gun = XMLLoad.Instance().GunsDatas[EasySave.loadString("Slot01_Item") + "_" + EasySave.loadInt(EasySave.loadString("Slot01_Item") + "_LV")];
		
		// Gun table keys are the name, an underscore and the level, so slot 1 gets the DOC-26_1
		// entry copied into its Slot01_m_ keys, while slot 2 gets the empty defaults.
		Save_SlotData(1,Slot01Gun);
		Init_SlotData(2);
		
		EasySave.saveInt(0, "Rater");
	}

	void OnClick()
	{
		// Full reset: removes the saved keys, writes every default again and reapplies the version
		// steps, in the same order Update uses for a new save.
		AllDelete();
		
		GameInit();
	
		Init_v1_0();
		Init_v1_01();
		PlayerPrefs.SetInt("StoreTouch",1);	
	}

	#region 퍽슬롯
	public void Init_PerkSlotInit(int _slotIndex)
	{
		// Keys are PerkSlot0 plus the index, so index 2 gives PerkSlot02_Item; the single 0 keeps
		// names two digits long only for indexes 1 to 9. The empty marker and zeros mark an unused
		// slot.
		EasySave.saveString("middle_slot_up_empty","PerkSlot0" + _slotIndex +"_Item");
		
		EasySave.saveString("middle_slot_up_empty","PerkSlot0" + _slotIndex +"_m_Name");
		EasySave.saveInt(0,"PerkSlot0" + _slotIndex +"_m_Level");
		EasySave.saveInt(0,"PerkSlot0" + _slotIndex +"_m_Catagory");
		EasySave.saveString(string.Empty,"PerkSlot0" + _slotIndex +"_m_Option");
		EasySave.saveInt(0,"PerkSlot0" + _slotIndex +"_m_value");
		EasySave.saveInt(0,"PerkSlot0" + _slotIndex +"_m_volume");
		EasySave.saveInt(0,"PerkSlot0" + _slotIndex +"_m_Currency");
		EasySave.saveInt(0,"PerkSlot0" + _slotIndex +"_m_price");
	}
	
	public void delete_PerkSlot(int _slotIndex)
	{
		// Removes the same nine keys that Init_PerkSlotInit writes.
		EasySave.deleteFile("PerkSlot0" + _slotIndex +"_Item");
		EasySave.deleteFile("PerkSlot0" + _slotIndex +"_m_Name");
		EasySave.deleteFile("PerkSlot0" + _slotIndex +"_m_Level");
		EasySave.deleteFile("PerkSlot0" + _slotIndex +"_m_Catagory");
		EasySave.deleteFile("PerkSlot0" + _slotIndex +"_m_Option");
		EasySave.deleteFile("PerkSlot0" + _slotIndex +"_m_value");
		EasySave.deleteFile("PerkSlot0" + _slotIndex +"_m_volume");
		EasySave.deleteFile("PerkSlot0" + _slotIndex +"_m_Currency");
		EasySave.deleteFile("PerkSlot0" + _slotIndex +"_m_price");
	}
	#endregion
	public void Init_UseSlot()
	{
		// Follows the same empty-slot pattern as a perk slot, with the fixed prefix UseSlot_Item.
		EasySave.saveString("middle_slot_up_empty","UseSlot_Item");
		
		EasySave.saveString("middle_slot_up_empty","UseSlot_Item_m_Name");
		EasySave.saveInt(0,"UseSlot_Item_m_Level");
		EasySave.saveInt(0,"UseSlot_Item_m_Catagory");
		EasySave.saveString(string.Empty,"UseSlot_Item_m_Option");
		EasySave.saveInt(0,"UseSlot_Item_m_value");
		EasySave.saveInt(0,"UseSlot_Item_m_volume");
		EasySave.saveInt(0,"UseSlot_Item_m_Currency");
		EasySave.saveInt(0,"UseSlot_Item_m_price");
	}
	
	
	
	void AllDelete()
	{
		delete_PerkSlot(1);
		delete_PerkSlot(2);
		delete_PerkSlot(3);
		
		for(int i=0; i<XMLLoad.Instance().PerkName.Length; i++)
		{
			EasySave.deleteFile(XMLLoad.Instance().PerkName[i] + "_LV");
		}
		EasySave.deleteFile("GunItemCount");
		EasySave.deleteFile("Basic_Graned_Num");
		EasySave.deleteFile("Ultra_Graned_Num");
		// UseSlot_Item itself is removed here because delete_UseSlot removes only its _m_ fields.
		EasySave.deleteFile("UseSlot_Item");
		
		delete_UseSlot();
		
		// Read before its key is deleted, because it sets how many RANK keys the loop below
		// removes.
		MaxStage = EasySave.loadInt("MaxStage");
		EasySave.deleteFile("MaxStage");
		EasySave.deleteFile("SensValue");
		EasySave.deleteFile("MusicVol");
		EasySave.deleteFile("SoundVol");
		for(int i =0; i< MaxStage; i++)
		{
			if(1 + i > 99)
				EasySave.deleteFile("RANK_" + (i+1));
			else if(1 + i > 9)
				EasySave.deleteFile("RANK_0" + (i+1));
			else
				EasySave.deleteFile("RANK_00" + (i+1));
		}
		EasySave.deleteFile("StoryStage");
		EasySave.deleteFile("NowStage");
		EasySave.deleteFile("MissionModeType");
		EasySave.deleteFile("Gold");
		EasySave.deleteFile("Cash");
		EasySave.deleteFile("Medal");
		
		
		for(int i=0; i< XMLLoad.Instance().HandGunName.Length; i++)
		{
			EasySave.deleteFile(XMLLoad.Instance().HandGunName[i] + "_LV");
		}
		
		for(int i=0; i<XMLLoad.Instance().ShotGunName.Length; i++)
		{
			EasySave.deleteFile(XMLLoad.Instance().ShotGunName[i] + "_LV");
		}
		
		for(int i=0; i<XMLLoad.Instance().AutoMaticName.Length; i++)
		{
			EasySave.deleteFile(XMLLoad.Instance().AutoMaticName[i] + "_LV");
		}
		
		for(int i=0; i<XMLLoad.Instance().SniperiFileName.Length; i++)
		{
			EasySave.deleteFile(XMLLoad.Instance().SniperiFileName[i] + "_LV");
		}
		
		EasySave.deleteFile("GunsMaxItem");
		EasySave.deleteFile("Slot01_Index");
		EasySave.deleteFile("Slot02_Index");
		EasySave.deleteFile("Slot01_Item");
		EasySave.deleteFile("Slot02_Item");
		
		EasySave.deleteFile("Rater");
		
		// Removes the data for both gun slots, matching what Save_SlotData and Init_SlotData
		// write.
		delete_SlotData(1);
		delete_SlotData(2);
		
	}
	public void delete_UseSlot()
	{
		EasySave.deleteFile("UseSlot_Item_m_Name");
		EasySave.deleteFile("UseSlot_Item_m_Level");
		EasySave.deleteFile("UseSlot_Item_m_Catagory");
		EasySave.deleteFile("UseSlot_Item_m_Option");
		EasySave.deleteFile("UseSlot_Item_m_value");
		EasySave.deleteFile("UseSlot_Item_m_volume");
		EasySave.deleteFile("UseSlot_Item_m_Currency");
		EasySave.deleteFile("UseSlot_Item_m_price");
	}
	
	
	//총기 슬롯 정보	초기화
	public void Init_SlotData(int _slotIndex)
	{
		// A currency of 0 and a gun type of 0 mark an empty slot; Save_SlotData writes only
		// nonzero codes for these.
		EasySave.saveString("middle_slot_up_empty","Slot0" + _slotIndex+"_m_GunName");
		EasySave.saveInt(0,"Slot0" + _slotIndex+"_m_Currency");
		EasySave.saveInt(0,"Slot0" + _slotIndex+"_m_Price");
		EasySave.saveInt(0,"Slot0" + _slotIndex+"_m_Medal");
		EasySave.saveInt(0,"Slot0" + _slotIndex+"_m_PerkLevel"); 		
		EasySave.saveInt(0,"Slot0" + _slotIndex+"_m_GunType");
		EasySave.saveInt(0,"Slot0" + _slotIndex+"_m_MaxBulletCount");
		EasySave.saveInt(0,"Slot0" + _slotIndex+"_m_HaveBulletCount");
		EasySave.saveInt(0,"Slot0" + _slotIndex+"_m_Damege");  	
		EasySave.saveFloat(0.0f,"Slot0" + _slotIndex+"_m_ReloadDeley");
		EasySave.saveFloat(0.0f,"Slot0" + _slotIndex+"_m_GunShotDeley");
	}
	
	public void delete_SlotData(int _slotIndex)
	{
		EasySave.deleteFile("Slot0" + _slotIndex+"_m_GunName");
		EasySave.deleteFile("Slot0" + _slotIndex+"_m_Currency");
		EasySave.deleteFile("Slot0" + _slotIndex+"_m_Price");
		EasySave.deleteFile("Slot0" + _slotIndex+"_m_Medal");
		EasySave.deleteFile("Slot0" + _slotIndex+"_m_PerkLevel"); 		
		EasySave.deleteFile("Slot0" + _slotIndex+"_m_GunType");
		EasySave.deleteFile("Slot0" + _slotIndex+"_m_MaxBulletCount");
		EasySave.deleteFile("Slot0" + _slotIndex+"_m_HaveBulletCount");
		EasySave.deleteFile("Slot0" + _slotIndex+"_m_Damege");  		
		EasySave.deleteFile("Slot0" + _slotIndex+"_m_ReloadDeley");
		EasySave.deleteFile("Slot0" + _slotIndex+"_m_GunShotDeley");
	}
	
	public void Save_SlotData(int _slotIndex, CGun _Temp)
	{
		// Copies the fields of a gun table entry into keys named Slot0 plus the index, the same
		// names Init_SlotData uses.
		EasySave.saveString(_Temp.m_GunName,"Slot0" + _slotIndex+"_m_GunName");
		
		// Cash is saved as 1 and gold as 2; any other currency leaves the value already in the
		// key.
		if(_Temp.m_Currency == CGun.Currency.cash)
			EasySave.saveInt(1,"Slot0" + _slotIndex+"_m_Currency");
		else if(_Temp.m_Currency == CGun.Currency.gold)
			EasySave.saveInt(2,"Slot0" + _slotIndex+"_m_Currency");
		
		EasySave.saveInt(_Temp.m_Price,"Slot0" + _slotIndex+"_m_Price");
		EasySave.saveInt(_Temp.m_Medal,"Slot0" + _slotIndex+"_m_Medal");
		EasySave.saveInt(_Temp.m_PerkLevel,"Slot0" + _slotIndex+"_m_PerkLevel"); 		
		
		// Types map to 1 handgun, 2 shotgun, 3 automatic and 4 sniper rifle; any other type keeps
		// what the key held, which is 0 after Init_SlotData.
		if(_Temp.m_GunType == CGun.GunType.HANDGUN)
			EasySave.saveInt(1,"Slot0" + _slotIndex+"_m_GunType");
		else if(_Temp.m_GunType == CGun.GunType.SHOTGUN)
			EasySave.saveInt(2,"Slot0" + _slotIndex+"_m_GunType");
		else if(_Temp.m_GunType == CGun.GunType.AUTOMATIC)
			EasySave.saveInt(3,"Slot0" + _slotIndex+"_m_GunType");
		else if(_Temp.m_GunType == CGun.GunType.SNIPERRIFLE)
			EasySave.saveInt(4,"Slot0" + _slotIndex+"_m_GunType");
		
		EasySave.saveInt(_Temp.m_MaxBulletCount,"Slot0" + _slotIndex+"_m_MaxBulletCount");
		EasySave.saveInt(_Temp.m_HaveBulletCount,"Slot0" + _slotIndex+"_m_HaveBulletCount");
		EasySave.saveInt(_Temp.m_Damege,"Slot0" + _slotIndex+"_m_Damege");  
		EasySave.saveFloat(_Temp.m_ReloadDeley,"Slot0" + _slotIndex+"_m_ReloadDeley"); 
		EasySave.saveFloat(_Temp.m_GunShotDeley,"Slot0" + _slotIndex+"_m_GunShotDeley");
	}
	
	public void SlotSave_Use(CItems _tempitems)
	{
		EasySave.saveString(_tempitems.m_Name,"UseSlot_Item_m_Name");			//이름
		EasySave.saveInt(_tempitems.m_Level,"UseSlot_Item_m_Level");			//레벨
		
		// Category is saved as 2 for this slot, whatever the item's own data says.
		EasySave.saveInt(2,"UseSlot_Item_m_Catagory");							//소모품
		
		// Listed options are saved as lowercase strings of the same name; an unlisted option keeps
		// the earlier string, which is empty after Init_UseSlot.
		switch(_tempitems.m_Option)
		{
		case CItems.Option.att:
				EasySave.saveString("att","UseSlot_Item_m_Option");
			break;
		case CItems.Option.boom:
				EasySave.saveString("boom","UseSlot_Item_m_Option");
			break;
		case CItems.Option.bullet:
				EasySave.saveString("bullet","UseSlot_Item_m_Option");
			break;
		case CItems.Option.critical:
				EasySave.saveString("critical","UseSlot_Item_m_Option");
			break;
		case CItems.Option.headshot:
				EasySave.saveString("headshot","UseSlot_Item_m_Option");
			break;
		case CItems.Option.hp:
				EasySave.saveString("hp","UseSlot_Item_m_Option");
			break;
		case CItems.Option.money:
				EasySave.saveString("money","UseSlot_Item_m_Option");
			break;
		case CItems.Option.reload:
				EasySave.saveString("reload","UseSlot_Item_m_Option");
			break;
		}
		EasySave.saveInt(_tempitems.m_value,"UseSlot_Item_m_value");			//item 가치
		EasySave.saveInt(_tempitems.m_volume,"UseSlot_Item_m_volume");			//item 사용정도
		
		// Currency is saved as 2 whatever the item holds.
		EasySave.saveInt(2,"UseSlot_Item_m_Currency");//Cash 값
		EasySave.saveInt(_tempitems.m_price,"UseSlot_Item_m_price");			//아이템 가격
	}
}
