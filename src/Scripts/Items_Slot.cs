/*
 * Drives one of the perk slots, chosen by mySlot: it shows the equipped perk, lets a touch equip
 * or unequip the perk selected in the shop, and copies the chosen level's CItems record into saved
 * keys such as PerkSlot02_m_Name. The equipped name is kept under PerkSlot0N_Item, where null or
 * the string middle_slot_up_empty means empty. Init binds the child widgets lazily from Update or
 * the background setters rather than in Start. Perk_SlotMg and DragContor are told after each
 * change so the other slots and the drag view stay in step.
 */
using UnityEngine;

public class Items_Slot : MonoBehaviour {
	/// <summary>
	/// Holds this slot's transforms and widgets, filled by Init.
	/// </summary>
	public ItemsSlot MySlotMg = null;
	public int subIndex = 0;
	public string itemName; //퍼시브 아이템 이름
	/// <summary>
	/// Forms the save keys and the caption number; for example, 2 gives PerkSlot02_Item and PERK
	/// slot2.
	/// </summary>
	public int mySlot = 0;
	public TouchCheck TouchBase;
	public DragContor	DragContorBase;
	public Perk_SlotMg PerkSlotMg;
	public StoreAtalsMg StoreAtalsBase;

	// Use this for initialization
	void Start () 
	{

	}
	
	/// <summary>
	/// Finds this slot's child widgets, then sets the item caption from the save. It shows
	/// localized empty text when nothing is equipped, otherwise a display name such as HEALTH + for
	/// Increase_HP. Names not listed are shown raw. The slot caption is localized with the slot
	/// number appended.
	/// </summary>
	private void Init(){
		PerkSlotMg = GameObject.Find("Perk_Slot").GetComponent<Perk_SlotMg>();
		MySlotMg = new ItemsSlot();
		MySlotMg.ItemBGTrans = transform.Find("Slot_ItemBG");
		MySlotMg.ItemNameTrans = transform.Find("Slot_Item_Name");
		MySlotMg.LabelTrans = transform.Find("Slot_Label");
		MySlotMg.LabelBgTrans = transform.Find("Slot_LabelBg");

		MySlotMg.ItemBGBase = MySlotMg.ItemBGTrans.GetComponent<UISprite>();
		MySlotMg.ItemNameBase = MySlotMg.ItemNameTrans.GetComponent<UILabel>();
		MySlotMg.LabelBase = MySlotMg.LabelTrans.GetComponent<UILabel>();
		MySlotMg.LabelBgBase = MySlotMg.LabelBgTrans.GetComponent<UISprite>();
		
	    DragContorBase = GameObject.Find("_Drag").GetComponent<DragContor>();
		TouchBase = transform.Find("TouchBase").GetComponent<TouchCheck>();

		if(EasySave.loadString("PerkSlot0"+mySlot+"_Item") == null || EasySave.loadString("PerkSlot0"+mySlot+"_Item") == "middle_slot_up_empty")
		{
			// Korean uses its own font at scale 15, other languages the alphabet font at 17.
			switch(Application.systemLanguage)
			{
			case SystemLanguage.Korean:
				MySlotMg.ItemNameBase.font = Resources.Load ("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
				MySlotMg.ItemNameBase.text = "빈슬롯";
				MySlotMg.ItemNameTrans.localScale = new Vector3(15, 15, 1);
				break;
			case SystemLanguage.English:
				MySlotMg.ItemNameBase.font = Resources.Load ("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				MySlotMg.ItemNameBase.text = "empty";
				MySlotMg.ItemNameTrans.localScale = new Vector3(17, 17, 1);
				break;
			default:
				MySlotMg.ItemNameBase.font = Resources.Load ("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				MySlotMg.ItemNameTrans.localScale = new Vector3(17, 17, 1);
				MySlotMg.ItemNameBase.text = "empty";
				break;
			}
		}
		else{
			Update_Atlas();
			MySlotMg.ItemNameBase.font = Resources.Load ("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
			MySlotMg.ItemNameTrans.localScale = new Vector3(17, 17, 1);
			MySlotMg.ItemNameBase.text = EasySave.loadString("PerkSlot0"+mySlot+"_Item");
			switch(MySlotMg.ItemNameBase.text)
			{
			case "Increase_HP":
				MySlotMg.ItemNameBase.text = "HEALTH +";
				break;
			case "Increase_Attack":
				MySlotMg.ItemNameBase.text = "DAMAGE+";
				break;
			case "Auto_Reload":
				MySlotMg.ItemNameBase.text = "AUTO RELOAD";
				break;
			case "Infinit_Bullet":
				MySlotMg.ItemNameBase.text = "INFINIT CLIP";
				break;
			case "Increase_Headshot_Damage":
				MySlotMg.ItemNameBase.text = "HEADSHOT+";
				break;
			case "Increase_Critical_Percent":
				MySlotMg.ItemNameBase.text = "CRITICAL+";
				break;
			}
		}

		switch(Application.systemLanguage)
		{
		case SystemLanguage.Korean:
			MySlotMg.LabelBase.font = Resources.Load ("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
			MySlotMg.LabelTrans.localScale = new Vector3(10, 10, 1);
			MySlotMg.LabelBase.text = "페시브 슬롯"+mySlot;
			break;
		case SystemLanguage.English:
			MySlotMg.LabelBase.font = Resources.Load ("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
			MySlotMg.LabelTrans.localScale = new Vector3(15, 15, 1);
			MySlotMg.LabelBase.text = "PERK slot"+mySlot;
			break;
		default:
			MySlotMg.LabelTrans.localScale = new Vector3(15, 15, 1);
			MySlotMg.LabelBase.font = Resources.Load ("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
			MySlotMg.LabelBase.text = "PERK slot"+mySlot;
			break;
		}
		StoreAtalsBase = GameObject.Find("10 AtlasMg").GetComponent<StoreAtalsMg>();
	}

	/// <summary>
	/// Finds DragContor again if the reference is missing, so this works before Init has run.
	/// </summary>
	public void Update_DragItemState(){
		if(!DragContorBase){
			DragContorBase = GameObject.Find("_Drag").GetComponent<DragContor>();
		}
		DragContorBase.SubMenu_Update();
	}

	/// <summary>
	/// Perk_BuyCountorl calls this after a level rises while this slot holds the perk. It saves the
	/// name again and copies the record for the new saved level; for example, Auto_Reload at level
	/// 3 reads Auto_Reload_3.
	/// </summary>
	public void Upgrade_Item(){
		Update_Atlas();
		MySlotMg.ItemNameBase.text = itemName;
		EasySave.saveString(itemName, "PerkSlot0"+mySlot+"_Item");
		SlotSave_Perk(mySlot, XMLLoad.Instance().ItemsDatas[EasySave.loadString("PerkSlot0"+mySlot+"_Item")+"_"+EasySave.loadInt(EasySave.loadString("PerkSlot0"+mySlot+"_Item")+"_LV")]);
		PerkSlotMg.Update_SlotItem();
	}

	// Update is called once per frame
	private void Update () {
		// Init runs on the first frame the slot's transforms are unset. After that, touches are
		// polled each frame and the flag is cleared after Slot_AddItem.
		if(!MySlotMg.ItemBGTrans){
			Init();
		}
		if(TouchBase) {
			if(TouchBase.Check){
				Slot_AddItem();
				TouchBase.Update_Check(false);
			}
		}
	}

	void Update_Atlas()
	{
		if(this.StoreAtalsBase == null)
			StoreAtalsBase = GameObject.Find("10 AtlasMg").GetComponent<StoreAtalsMg>();
	}

	/// <summary>
	/// Updates the item.			/// 페시브슬롯 선택시 궁극기 및 페시브의 이름 업데이트
	/// </summary>
	/// <param name="_itemName">_item name.</param>
	/// <param name="_subIndex">_sub index.</param>
	public void Update_ItemName(string _itemName, int _subIndex){
		itemName = _itemName;
		subIndex = _subIndex;
	}
	
	public void Update_ItemLabel(string _name){
		MySlotMg.ItemNameBase.text = _name;
	}

	/// <summary>
	/// 0 greys the caption and 1 sets the highlight colour; other values leave the colour
	/// unchanged.
	/// </summary>
	public void Update_LabelColor(int _Select) {
		switch(_Select)
		{
		case 0:	//focus no
			MySlotMg.LabelBase.color=new Color(0.32f, 0.32f, 0.32f, 1);
			break;
		case 1:	//focus yes
			MySlotMg.LabelBase.color=new Color(0.88f, 0.65f, 0, 1);
			break;
		}
	}

	//레이블 배경
	public void Update_SlotLabelBG(int _Select) {
		// Widgets are bound first if Init has not run, so focus can be set before the first
		// Update.
		if(!MySlotMg.LabelBgBase){
			Init();
		}
		switch(_Select)
		{
		case 0:	//focus no
			MySlotMg.LabelBgBase.spriteName = "middle_slot_down_middle_off";
			break;
		case 1:	//focus yes
			MySlotMg.LabelBgBase.spriteName = "middle_slot_down_middle_on";
			break;
		}
	}

	//아이템 배경
	public void Update_ItemBGBase(int _Select) {
		if(this.MySlotMg.ItemBGBase == null){
			Init();
		}
		// 2 selects a third background sprite, and values outside 0 to 2 leave it unchanged.
		switch(_Select)
		{
		case 0:	//focus no
			MySlotMg.ItemBGBase.spriteName = "middle_slot_up_middle_off";
			break;
		case 1:	//focus yes
			MySlotMg.ItemBGBase.spriteName = "middle_slot_up_middle_on";
			break;
		case 2:
			MySlotMg.ItemBGBase.spriteName = "middle_slot_up_middle_on2";
			break;
		}
	}

	/// <summary>
	/// Does the same as Update_SlotLabelBG but without the Init guard, so Init must already have
	/// run.
	/// </summary>
	public void Update_SlotBg(int _Select){
		switch (_Select){
		case 0:	//focus no
			MySlotMg.LabelBgBase.spriteName = "middle_slot_down_middle_off";
			break;
		case 1:	//focus yes
			MySlotMg.LabelBgBase.spriteName = "middle_slot_down_middle_on";
			break;
		}
	}

	//아이템 슬롯에 껴넣기
	public void Slot_AddItem() {
		// A perk at level 0 has not been bought and cannot be equipped.
		if(EasySave.loadInt(itemName + "_LV") == 0){
			return;
		}
		// Touching a slot that already holds the selected perk unequips it: the empty text is
		// shown and the saved record is cleared.
		if(EasySave.loadString("PerkSlot0"+mySlot+"_Item") == itemName){
			EasySave.saveString("middle_slot_up_empty", "PerkSlot0"+mySlot+"_Item");
			switch(Application.systemLanguage)
			{
			case SystemLanguage.Korean:
				MySlotMg.ItemNameBase.font = Resources.Load ("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
				MySlotMg.ItemNameBase.text = "빈슬롯";
				MySlotMg.ItemNameTrans.localScale = new Vector3(15, 15, 1);
				break;
			case SystemLanguage.English:
				MySlotMg.ItemNameBase.font = Resources.Load ("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				MySlotMg.ItemNameBase.text = "empty";
				MySlotMg.ItemNameTrans.localScale = new Vector3(17, 17, 1);
				break;
			default:
				MySlotMg.ItemNameBase.font = Resources.Load ("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				MySlotMg.ItemNameTrans.localScale = new Vector3(17, 17, 1);
				MySlotMg.ItemNameBase.text = "empty";
				break;
			}
			Init_PerkSlotInit(mySlot);
			PerkSlotMg.Update_SlotItem();
		}else{
			// A perk already equipped in either other slot is refused, so each perk sits in at
			// most one slot. A mySlot outside 1 to 3 skips this check.
			if(mySlot == 1){
				if(EasySave.loadString("PerkSlot02_Item") == itemName || EasySave.loadString("PerkSlot03_Item") == itemName)
					return;
			}
			else if(mySlot == 2){
				if(EasySave.loadString("PerkSlot01_Item") == itemName || EasySave.loadString("PerkSlot03_Item") == itemName)
					return;
			}
			else if(mySlot == 3){
				if(EasySave.loadString("PerkSlot01_Item") == itemName || EasySave.loadString("PerkSlot02_Item") == itemName)
					return;
			}
			Update_Atlas();
			MySlotMg.ItemNameBase.font = Resources.Load ("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
			MySlotMg.ItemNameTrans.localScale = new Vector3(17, 17, 1);
			MySlotMg.ItemNameBase.text = itemName;
			switch(MySlotMg.ItemNameBase.text)
			{
			case "Increase_HP":
				MySlotMg.ItemNameBase.text = "HEALTH+";
				break;
			case "Increase_Attack":
				MySlotMg.ItemNameBase.text = "DAMAGE+";
				break;
			case "Auto_Reload":
				MySlotMg.ItemNameBase.text = "AUTO RELOAD";
				break;
			case "Infinit_Bullet":
				MySlotMg.ItemNameBase.text = "INFINIT CLIP";
				break;
			case "Increase_Headshot_Damage":
				MySlotMg.ItemNameBase.text = "HEADSHOT+";
				break;
			case "Increase_Critical_Percent":
				MySlotMg.ItemNameBase.text = "CRITICAL+";
				break;
			}

			// The name is saved before the record lookup, which builds the key from it and the
			// saved level; for example, Infinit_Bullet at level 2 reads Infinit_Bullet_2.
			EasySave.saveString(itemName, "PerkSlot0"+mySlot+"_Item");
			SlotSave_Perk(mySlot, XMLLoad.Instance().ItemsDatas[EasySave.loadString("PerkSlot0"+mySlot+"_Item")+"_"+EasySave.loadInt(EasySave.loadString("PerkSlot0"+mySlot+"_Item")+"_LV")]);
			PerkSlotMg.Update_SlotItem();
		}
		// Runs after both the equip and the unequip paths, but not after the early returns.
		DragContorBase.Update_ItemState();
	}

	/// <summary>
	/// Writes the empty marker for the item and the name, and zeroes the numeric fields.
	/// </summary>
	public void Init_PerkSlotInit(int _slotIndex)
	{
		EasySave.saveString("middle_slot_up_empty", "PerkSlot0"+mySlot+"_Item");

		EasySave.saveString("middle_slot_up_empty", "PerkSlot0"+_slotIndex+"_m_Name");
		EasySave.saveInt(0, "PerkSlot0"+_slotIndex+"_m_Level");
		EasySave.saveInt(0, "PerkSlot0"+_slotIndex+"_m_Catagory");
		EasySave.saveInt(0, "PerkSlot0"+_slotIndex+"_m_Option");
		EasySave.saveInt(0, "PerkSlot0"+_slotIndex+"_m_value");
		EasySave.saveInt(0, "PerkSlot0"+_slotIndex+"_m_volume");
		EasySave.saveInt(0, "PerkSlot0"+_slotIndex+"_m_Currency");
		EasySave.saveInt(0, "PerkSlot0"+_slotIndex+"_m_price");
	}


	/// <summary>
	/// Copies one CItems level record into this slot's keys. Category and currency are written as a
	/// fixed 2 whatever the record holds. The option is stored as its lowercase name, and an option
	/// not listed leaves the previously saved option in place.
	/// </summary>
	public void SlotSave_Perk(int _slotIndex, CItems _tempitems) {

		EasySave.saveString(_tempitems.m_Name, "PerkSlot0"+_slotIndex+"_m_Name");
		EasySave.saveInt(_tempitems.m_Level, "PerkSlot0"+_slotIndex+"_m_Level");
		EasySave.saveInt(2, "PerkSlot0"+_slotIndex+"_m_Catagory");
		switch(_tempitems.m_Option)
		{
		case CItems.Option.att:
			EasySave.saveString("att", "PerkSlot0"+_slotIndex+"_m_Option");
			break;
		case CItems.Option.boom:
			EasySave.saveString("boom", "PerkSlot0"+_slotIndex+"_m_Option");
			break;
		case CItems.Option.bullet:
			EasySave.saveString("bullet", "PerkSlot0"+_slotIndex+"_m_Option");
			break;
		case CItems.Option.critical:
			EasySave.saveString("critical", "PerkSlot0"+_slotIndex+"_m_Option");
			break;
		case CItems.Option.headshot:
			EasySave.saveString("headshot", "PerkSlot0"+_slotIndex+"_m_Option");
			break;
		case CItems.Option.hp:
			EasySave.saveString("hp", "PerkSlot0"+_slotIndex+"_m_Option");
			break;
		case CItems.Option.money:
			EasySave.saveString("money", "PerkSlot0"+_slotIndex+"_m_Option");
			break;
		case CItems.Option.reload:
			EasySave.saveString("reload", "PerkSlot0"+_slotIndex+"_m_Option");
			break;
		}
		EasySave.saveInt(_tempitems.m_value, "PerkSlot0"+_slotIndex+"_m_value");
		EasySave.saveInt(_tempitems.m_volume, "PerkSlot0"+_slotIndex+"_m_volume");
		EasySave.saveInt(2, "PerkSlot0"+_slotIndex+"_m_Currency");
		EasySave.saveInt(_tempitems.m_price, "PerkSlot0"+_slotIndex+"_m_price");
	}
}
