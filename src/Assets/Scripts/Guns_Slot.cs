/*
 * Shows one gun slot: its localized label and the name of the gun placed in it. It stores that
 * choice and the gun's stats under EasySave keys built as "Slot0" + slot number. Init must run
 * first. It collects the child widgets and scene objects, then either restores the saved gun or
 * shows a localized empty label. Each frame Update watches a touch flag and calls Slot_AddItem.
 * That method checks the gun, saves its name and index, copies its stats into the slot keys
 * through Save_SlotData, and refreshes Guns_SlogMG, Guns_Item and DragContor. The Update_* visual
 * setters call Init themselves if their widget is still unset.
 */
using UnityEngine;

public class Guns_Slot : MonoBehaviour
{
	public Transform SlotBgTrans;
	public Transform SlotLabelTrans;
	public Transform Slot_Item_NameTrans;
	public Transform Slot_ItemBgTrans;
	
	public UISlicedSprite SlotBgBase;
	public UILabel SlotLabelBase;
	public UISprite Slot_ItemBGBase;
	public UILabel Slot_Item_NameBase;
	
	/// <summary>
	/// Slot number used in every save key. Slot 1 gives "Slot01_Item" and "Slot01_Index".
	/// </summary>
	public int mySlot;
	public string itemName;
	/// <summary>
	/// Saved as "Slot0{n}_Index" and also copied into the PlayerPrefs key "SubIndex" by
	/// Slot_AddItem.
	/// </summary>
	public int subIndex;
	
	public TouchCheck TouchBase;
	public Guns_Item GunsItemBase;
	public DragContor DragContorBase;
	public Guns_SlogMG GunsSlogMGBase;
	
	public StoreAtalsMg StoreAtalsBase;
	
	/// <summary>
	/// While false, Slot_AddItem resets the item label's font and scale. Nothing in this class sets
	/// it.
	/// </summary>
	public bool FristCheck = false;
	
	/// <summary>
	/// Must run before Update, which reads TouchBase. The GetComponent calls below dereference the
	/// Find results, so each named child has to exist.
	/// </summary>
	public void Init()
	{
		//Transform 수집
		SlotBgTrans           = this.transform.Find("Slot_BG");
		SlotLabelTrans        = this.transform.Find("Slot_Label");
		Slot_Item_NameTrans   = this.transform.Find("Slot_Item_Name");
		Slot_ItemBgTrans      = this.transform.Find("Slot_ItemBG");
		
		//class 수집
		GunsSlogMGBase = GameObject.Find("Guns_Slot").GetComponent("Guns_SlogMG") as Guns_SlogMG;
		
		//UI sprite or Label 수집
		SlotBgBase       = SlotBgTrans.GetComponent("UISlicedSprite") as UISlicedSprite;
		SlotLabelBase    = SlotLabelTrans.GetComponent("UILabel") as UILabel;
		Slot_Item_NameBase  = Slot_Item_NameTrans.GetComponent("UILabel") as UILabel;
		Slot_ItemBGBase     = Slot_ItemBgTrans.GetComponent("UISprite") as UISprite;
		
		TouchBase    = this.transform.Find("TouchBase").GetComponent("TouchCheck") as TouchCheck;
		GunsItemBase = GameObject.Find("Guns_ItemMg").GetComponent("Guns_Item") as Guns_Item;

		// Both a null saved name and the "middle_slot_up_empty" marker written by Init_SlotData
		// count as an empty slot.
		if ((EasySave.loadString("Slot0"+mySlot+"_Item") == null) || (EasySave.loadString("Slot0"+mySlot+"_Item") == "middle_slot_up_empty"))
		{
			switch(Application.systemLanguage)
			{
			case SystemLanguage.Korean :
				Slot_Item_NameBase.font = Resources.Load("font/koreaFont/kor52_font",typeof(UIFont)) as UIFont;
				Slot_Item_NameTrans.localScale = new Vector3(16f,16f,1f);
				Slot_Item_NameBase.text = "빈슬롯";
				break;

			case SystemLanguage.English :
				Slot_Item_NameBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
				Slot_Item_NameTrans.localScale = new Vector3(21f,21f,1f);
				Slot_Item_NameBase.text = "empty";
				break;
				
			default :
				Slot_Item_NameTrans.localScale = new Vector3(21f,21f,1f);
				Slot_Item_NameBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
				Slot_Item_NameBase.text = "empty";
				break;
			}
			
			// An empty slot resets subIndex in memory only; the saved index is left as it was.
			subIndex = 0;
		}
		else
		{
			subIndex = EasySave.loadInt("Slot0"+mySlot+"_Index");
			
			Update_Atlas();
			
			Slot_Item_NameBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
			Slot_Item_NameBase.text = EasySave.loadString("Slot0"+mySlot+"_Item");
			
			// The stats key is the saved item name, an underscore and that item's saved "_LV"
			// value, so item "A" at level 2 looks up "A_2". Re-copying here keeps the slot keys
			// matched to the current level.
			Save_SlotData(mySlot,XMLLoad.Instance().GunsDatas[EasySave.loadString("Slot0"+mySlot+"_Item")+"_"+EasySave.loadInt(EasySave.loadString("Slot0"+mySlot+"_Item")+"_LV")]);
		}
		
		// The Korean label uses the kor52 font at scale 10. English and every other language use
		// bebas at scale 15.
		switch(Application.systemLanguage)
		{
		case SystemLanguage.Korean :
			SlotLabelBase.font = Resources.Load("font/koreaFont/kor52_font",typeof(UIFont)) as UIFont;
			SlotLabelTrans.localScale = new Vector3(10f,10f,1f);
			SlotLabelBase.text = "슬롯"+mySlot;
			break;
			
		case SystemLanguage.English :
			SlotLabelBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
			SlotLabelTrans.localScale = new Vector3(15f,15f,1f);
			SlotLabelBase.text = "SLOT"+mySlot;
			break;
			
		default :
			SlotLabelTrans.localScale = new Vector3(15f,15f,1f);
			SlotLabelBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
			SlotLabelBase.text = "SLOT"+mySlot;
			break;
		}
		
		StoreAtalsBase = GameObject.Find("10 AtlasMg").GetComponent("StoreAtalsMg") as StoreAtalsMg;
	}
	
	void Update_Atlas()
	{
	}
	
	/// <summary>
	/// Only stores the values. Slot_AddItem or Upgrade_Item applies them to the label and the save
	/// data.
	/// </summary>
	public void Update_ItemName(string _itemName, int _subIndex)
	{
		itemName = _itemName;
		subIndex = _subIndex;
	}
	
	public void Slot_AddItem()
	{
		// An item whose saved level is 0 cannot be placed; nothing changes.
		if(EasySave.loadInt(itemName+"_LV") == 0)
		{
			return;
		}
		
		if(!DragContorBase)
			DragContorBase = GameObject.Find("_Drag").GetComponent("DragContor") as DragContor;
		
		// Slots 1 and 2 may not hold the same item. Placing it in one slot while the other already
		// has it is ignored.
		if(mySlot == 1 && EasySave.loadString("Slot02_Item") == itemName)
			{
				return;
			}
			else if(mySlot == 2 && EasySave.loadString("Slot01_Item") == itemName)
			{
				return;
			}
		
		
		Update_Atlas();
		
		Slot_Item_NameBase.text = itemName;
		
		
		// The name is saved first because Save_SlotData below reads it back from "Slot0{n}_Item".
		// Swapping the order would copy the previous item's stats.
		EasySave.saveString(itemName,"Slot0"+mySlot+"_Item");
		EasySave.saveInt(subIndex,"Slot0"+mySlot+"_Index");
		GunsSlogMGBase.Update_SlotItem();
		
		if(!FristCheck)
		{
			Slot_Item_NameBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
			Slot_Item_NameTrans.localScale = new Vector3(21f,21f,1f);
		}
		// Same name + "_" + level lookup as in Init.
		Save_SlotData(mySlot,XMLLoad.Instance().GunsDatas[EasySave.loadString("Slot0"+mySlot+"_Item")+"_"+EasySave.loadInt(EasySave.loadString("Slot0"+mySlot+"_Item")+"_LV")]);
		GunsItemBase.Update_ItemState(mySlot);
		DragContorBase.Update_ItemState();
		
		// These two values go to PlayerPrefs, separate from the EasySave slot keys.
		PlayerPrefs.SetInt("SubIndex",subIndex);
		PlayerPrefs.SetInt("DragItemIndex",DragContorBase.TempIndex);
	}
	
	/// <summary>
	/// Finds the "_Drag" object on first use, then asks it to refresh its sub menu.
	/// </summary>
	public void Update_DragItemState()
	{
		if(!DragContorBase)
			DragContorBase = GameObject.Find("_Drag").GetComponent("DragContor") as DragContor;
		
		DragContorBase.SubMenu_Update();
	}
	
	/// <summary>
	/// Same save sequence as Slot_AddItem but with no level or duplicate checks, no label change
	/// and no DragContor refresh. Re-reading the "_LV" key picks up the item's new level.
	/// </summary>
	public void Upgrade_Item()
	{
		Update_Atlas();
		
		EasySave.saveString(itemName,"Slot0"+mySlot+"_Item");
		EasySave.saveInt(subIndex,"Slot0"+mySlot+"_Index");
		GunsSlogMGBase.Update_SlotItem();
		
		
		
		Save_SlotData(mySlot,XMLLoad.Instance().GunsDatas[EasySave.loadString("Slot0"+mySlot+"_Item")+"_"+EasySave.loadInt(EasySave.loadString("Slot0"+mySlot+"_Item")+"_LV")]);
		GunsItemBase.Update_ItemState(mySlot);
	}
	
	/// <summary>
	/// Resets all eleven stat keys of a slot. The zero currency and gun type fall outside the 1–2
	/// and 1–4 codes Save_SlotData writes, so they mark a cleared slot.
	/// </summary>
	public void Init_SlotData(int _slotIndex)
	{
		EasySave.saveString("middle_slot_up_empty"				  ,"Slot0"+_slotIndex+"_m_GunName");
		EasySave.saveInt  (0									  ,"Slot0"+_slotIndex+"_m_Currency");
		EasySave.saveInt  (0									  ,"Slot0"+_slotIndex+"_m_Price");
		EasySave.saveInt  (0									  ,"Slot0"+_slotIndex+"_m_Medal");
		EasySave.saveInt  (0									  ,"Slot0"+_slotIndex+"_m_PerkLevel");
		EasySave.saveInt  (0									  ,"Slot0"+_slotIndex+"_m_GunType");
		EasySave.saveInt  (0									  ,"Slot0"+_slotIndex+"_m_MaxBulletCount");
		EasySave.saveInt  (0									  ,"Slot0"+_slotIndex+"_m_HaveBulletCount");
		EasySave.saveInt  (0									  ,"Slot0"+_slotIndex+"_m_Damege");
		EasySave.saveFloat(0									  ,"Slot0"+_slotIndex+"_m_ReloadDeley");
		EasySave.saveFloat(0									  ,"Slot0"+_slotIndex+"_m_GunShotDeley");
	}
	
	public void Save_SlotData(int _slotIndex, CGun _Temp)
	{
		EasySave.saveString(_Temp.m_GunName										   ,"Slot0"+_slotIndex+"_m_GunName");
		
		// Cash is stored as 1 and gold as 2. Any other currency leaves the previously stored value
		// untouched.
		if(_Temp.m_Currency == CGun.Currency.cash)
		{
			EasySave.saveInt(1														   ,"Slot0"+_slotIndex+"_m_Currency");
		}
		else if(_Temp.m_Currency == CGun.Currency.gold)
		{
			EasySave.saveInt(2														   ,"Slot0"+_slotIndex+"_m_Currency");
		}
		
		
		
		
		
		EasySave.saveInt(_Temp.m_Price                                             ,"Slot0"+_slotIndex+"_m_Price");
		EasySave.saveInt(_Temp.m_Medal                                             ,"Slot0"+_slotIndex+"_m_Medal");
		EasySave.saveInt(_Temp.m_PerkLevel                                         ,"Slot0"+_slotIndex+"_m_PerkLevel");
		
		
		
		
		// Handgun, shotgun, automatic and sniper rifle map to 1–4. Other types keep the old stored
		// value.
		if(_Temp.m_GunType == CGun.GunType.HANDGUN)
		{
			EasySave.saveInt(1														   ,"Slot0"+_slotIndex+"_m_GunType");
		}
		else if(_Temp.m_GunType == CGun.GunType.SHOTGUN)
		{
			EasySave.saveInt(2														   ,"Slot0"+_slotIndex+"_m_GunType");
		}
		else if(_Temp.m_GunType == CGun.GunType.AUTOMATIC)
		{
			EasySave.saveInt(3														   ,"Slot0"+_slotIndex+"_m_GunType");
		}
		else if(_Temp.m_GunType == CGun.GunType.SNIPERRIFLE)
		{
			EasySave.saveInt(4														   ,"Slot0"+_slotIndex+"_m_GunType");
		}
		
		
		
		
		
		
		EasySave.saveInt(_Temp.m_MaxBulletCount                                    ,"Slot0"+_slotIndex+"_m_MaxBulletCount");
		EasySave.saveInt(_Temp.m_HaveBulletCount                                   ,"Slot0"+_slotIndex+"_m_HaveBulletCount");
		EasySave.saveInt(_Temp.m_Damege                                            ,"Slot0"+_slotIndex+"_m_Damege");
		EasySave.saveFloat(_Temp.m_ReloadDeley                                     ,"Slot0"+_slotIndex+"_m_ReloadDeley");
		EasySave.saveFloat(_Temp.m_GunShotDeley                                    ,"Slot0"+_slotIndex+"_m_GunShotDeley");
	}
	
	/// <summary>
	/// 0 gives grey and 1 gives white; other values change nothing. A missing label triggers Init,
	/// which also reloads and re-saves the slot data.
	/// </summary>
	public void Update_LabelColor(int _Select)
	{
		if(this.SlotLabelBase == null)
			this.Init();
		
		switch(_Select)
		{
		case 0 : 
			SlotLabelBase.color = new Color(0.32f, 0.32f, 0.32f, 1f);
			break;
			
		case 1 : 
			SlotLabelBase.color = new Color(1f, 1f, 1f, 1f);
			break;
		}
	}
	
	/// <summary>
	/// Uses the same sprite mapping as Update_SlotBg.
	/// </summary>
	public void Update_SlotLabelBG(int _Select)
	{
		if(this.SlotBgBase == null)
			this.Init();
		
		switch(_Select)
		{
		case 0 : 
			SlotBgBase.spriteName = "middle_slot_down_middle_off";
			break;
			
		case 1 : 
			SlotBgBase.spriteName = "middle_slot_down_middle_on";
			break;
		}
	}
	
	/// <summary>
	/// Always switches to the bebas font and keeps the current scale, unlike the Korean branch in
	/// Init.
	/// </summary>
	public void Update_ItemLabel(string _name)
	{
		if(this.Slot_Item_NameBase == null)
			this.Init();
		
		Slot_Item_NameBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
		Slot_Item_NameBase.text = _name;
	}
	
	/// <summary>
	/// 0 selects the off sprite, 1 the on sprite and 2 the second on sprite. Other values leave the
	/// sprite unchanged.
	/// </summary>
	public void Update_ItemBGBase(int _Select)
	{
		if(this.Slot_ItemBGBase == null)
			this.Init();
		
		switch(_Select)
		{
		case 0 : 
			Slot_ItemBGBase.spriteName = "middle_slot_up_middle_off";
			break;
			
		case 1 : 
			Slot_ItemBGBase.spriteName = "middle_slot_up_middle_on";
			break;
			
		case 2 : 
			Slot_ItemBGBase.spriteName = "middle_slot_up_middle_on2";
			break;
		}
	}
	
	public void Update_SlotBg(int _Select)
	{
		if(this.SlotBgBase == null)
			this.Init();
		
		switch(_Select)
		{
		case 0 : 
			SlotBgBase.spriteName = "middle_slot_down_middle_off";
			break;
			
		case 1 : 
			SlotBgBase.spriteName = "middle_slot_down_middle_on";
			break;
		}
	}
	
	/// <summary>
	/// The flag is cleared right after the add, so one touch places the item only once.
	/// </summary>
	void Update()
	{
		if(TouchBase.Check)
		{
			Slot_AddItem();
			TouchBase.Update_Check(false);
		}
	}
}
