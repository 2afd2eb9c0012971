/*
 * One equip slot for an active item, whose state lives in EasySave under "UseSlot_Item" and the
 * "UseSlot_Item_m_*" keys. Start does nothing. Update runs Init while the slot's views are
 * unbound; Init builds MySlotMg from the child objects, finds the drag controller, manager and
 * atlas objects, and shows either the saved item name or a localised empty label. A touch calls
 * Slot_AddItem, which toggles the item set by Update_ItemName in or out of the slot, rewrites the
 * saved keys, and asks Use_SlotMg to recolour the slot.
 */
using UnityEngine;

public class Use_Slot : MonoBehaviour 
{
    public  ItemsSlot       MySlotMg;

    public int              subIndex;
    public string           itemName;
    public int              mySlot;

    public TouchCheck       TouchBase;  
    public DragContor       DragContorBase;
    public Use_SlotMg       UseSlotMgBase;
    public StoreAtalsMg     StoreAtalsBase;

	// Use this for initialization
	void Start () 
    {
       
	}

    void Init()
    {
        // MySlotMg is rebuilt from scratch here, so calling Init again rebinds every view instead
        // of keeping old references.
        MySlotMg                                    = new ItemsSlot();        
        MySlotMg.ItemBGTrans                        = transform.Find("Slot_ItemBG");
        MySlotMg.ItemNameTrans                      = transform.Find("Slot_Item_Name");
        MySlotMg.LabelTrans                         = transform.Find("Slot_Label");
        MySlotMg.LabelBgTrans                       = transform.Find("Slot_LabelBg");

        MySlotMg.ItemBGBase                         = MySlotMg.ItemBGTrans.GetComponent("UISprite") as UISprite;
        MySlotMg.ItemNameBase                       = MySlotMg.ItemNameTrans.GetComponent("UILabel") as UILabel;
        MySlotMg.LabelBase                          = MySlotMg.LabelTrans.GetComponent("UILabel") as UILabel;
        MySlotMg.LabelBgBase                        = MySlotMg.LabelBgTrans.GetComponent("UISprite") as UISprite;
       

        // These objects are found by scene-wide name, so "_Drag", "Use_Slot" and "10 AtlasMg" must
        // exist when Init runs.
        DragContorBase                              = GameObject.Find("_Drag").GetComponent("DragContor") as DragContor;
        TouchBase                                   = transform.Find("TouchBase").GetComponent("TouchCheck") as TouchCheck;

        // A missing value or the "middle_slot_up_empty" marker written by Init_UseSlotInit leads
        // to the localised empty label. Any other saved string is shown as the item name.
        if (EasySave.loadString("UseSlot_Item") == null || EasySave.loadString("UseSlot_Item") == "middle_slot_up_empty")
        {
            switch (Application.systemLanguage)
            {
                case SystemLanguage.Korean:
                    MySlotMg.ItemNameBase.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
                    MySlotMg.ItemNameBase.text = "빈슬롯";
                    MySlotMg.ItemNameTrans.localScale = new Vector3(15f, 15f, 1f);
                    break;

                case SystemLanguage.English:
                    MySlotMg.ItemNameBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                    MySlotMg.ItemNameBase.text = "empty";
                    MySlotMg.ItemNameTrans.localScale = new Vector3(20f, 20f, 1f);
                    break;

                default:
                    MySlotMg.ItemNameBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                    MySlotMg.ItemNameTrans.localScale = new Vector3(20f, 20f, 1f);
                    MySlotMg.ItemNameBase.text = "empty";
                    break;
            }
        }
        else
        {
            Update_Atlas();
            MySlotMg.ItemNameBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
            MySlotMg.ItemNameTrans.localScale = new Vector3(20f, 20f, 1f);
            MySlotMg.ItemNameBase.text = EasySave.loadString("UseSlot_Item");
        }

        // The caption under the slot is localised separately from the item label: the Korean font
        // at scale 10, otherwise the alphabet font at scale 17.
        switch (Application.systemLanguage)
        {           
            case SystemLanguage.Korean:
                MySlotMg.LabelBase.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
                MySlotMg.LabelTrans.localScale = new Vector3(10f, 10f, 1f);
                MySlotMg.LabelBase.text = " 액티브 슬롯";
                break;

            case SystemLanguage.English:
                MySlotMg.LabelBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                MySlotMg.LabelTrans.localScale = new Vector3(17f, 17f, 1f);
                MySlotMg.LabelBase.text = "grenade slot";
                break;

            default:
                MySlotMg.LabelTrans.localScale = new Vector3(17f, 17f, 1f);
                MySlotMg.LabelBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                MySlotMg.LabelBase.text = "grenade slot";
                break;
        }  
        UseSlotMgBase                               = GameObject.Find("Use_Slot").GetComponent("Use_SlotMg") as Use_SlotMg;
        StoreAtalsBase                              = GameObject.Find("10 AtlasMg").GetComponent("StoreAtalsMg") as StoreAtalsMg;

    }


    // Update is called once per frame
    void Update () 
    {
        // Unity's overloaded null check is true for a missing or destroyed transform, so Init
        // keeps running here until the child views are bound.
        if(!(MySlotMg.ItemBGTrans))
        {
            Init();
        }


        // TouchBase is tested first because Init may not have found it. The touch flag is cleared
        // after the item is added, so one tap toggles once.
        if(TouchBase && TouchBase.Check)
        {
            Slot_AddItem();
            TouchBase.Update_Check(false);
        }              
	}


    /// <summary>
    /// Only fills in StoreAtalsBase when it is missing; no sprite is changed here.
    /// </summary>
    void Update_Atlas()
    {
        if(StoreAtalsBase == null)
        {
            StoreAtalsBase = GameObject.Find("10 AtlasMg").GetComponent("StoreAtalsMg") as StoreAtalsMg;
        }
    }
    
    /// <summary>
    /// Only records which item and subcategory a touch will equip; the label is not changed until
    /// Slot_AddItem runs.
    /// </summary>
    public void Update_ItemName(string _itemName, int _subIndex)
    {        
        itemName                                    = _itemName;
        subIndex                                    = _subIndex;
    }

    /// <summary>
    /// Sets the item name label with the alphabet font and leaves its scale as it was.
    /// </summary>
    public void Update_ItemLabel(string _name)
    {
        MySlotMg.ItemNameBase.font                  = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
        MySlotMg.ItemNameBase.text                  = _name;
    }

    /// <summary>
    /// 0 greys the caption and 1 sets it to the highlight colour; any other value leaves the colour
    /// unchanged.
    /// </summary>
    public void Update_LabelColor(int _Select)
    {
        switch(_Select)
        {
            case 0:
                MySlotMg.LabelBase.color = new Color(0.32f, 0.32f, 0.32f, 1f);
                break;
            case 1:
                MySlotMg.LabelBase.color = new Color(0.88f, 0.65f, 0.00f, 1f);
                break;
        }
    }

    /// <summary>
    /// Unlike Update_SlotBg, this binds the views first when needed, so it can be used before the
    /// first Update.
    /// </summary>
    public void Update_SlotLabelBG(int _Select)
    {
        if(!(MySlotMg.LabelBgBase))
        {
            Init();
        }

        switch(_Select)
        {
            case 0:
                MySlotMg.LabelBgBase.spriteName = "middle_slot_down_middle_off";
                break;
            case 1:
                MySlotMg.LabelBgBase.spriteName = "middle_slot_down_middle_on";
                break;
        }
    }

    /// <summary>
    /// Use_SlotMg.Update_SlotItem passes 2 when the item matches the saved UseSlot_Item, 1 when its
    /// saved count is above 0, and 0 otherwise; other values change nothing.
    /// </summary>
    public void Update_ItemBGBase(int _Select)
    {
        switch(_Select)
        {
            case 0:
                MySlotMg.ItemBGBase.spriteName = "middle_slot_up_middle_off";
                break;

            case 1:
                MySlotMg.ItemBGBase.spriteName = "middle_slot_up_middle_on";
                break;

            case 2:
                MySlotMg.ItemBGBase.spriteName = "middle_slot_up_middle_on2";
                break;

        }
    }

    public void Update_SlotBg(int _Select)
    {
         switch(_Select)
        {
             case 0:
                MySlotMg.LabelBgBase.spriteName = "middle_slot_down_middle_off";
                break;

            case 1:
                MySlotMg.LabelBgBase.spriteName = "middle_slot_down_middle_on";
                break;
        }
    
    }

    public void Slot_AddItem()
    {
        // Nothing happens unless the saved count under itemName + "_Num" is above 0; for example,
        // "X_Num" = 0 ignores the tap.
        if (EasySave.loadInt(itemName + "_Num") <= 0)
        {
            return;
        }
        
      

        // The label text serves as the equipped state: if it already shows itemName, the tap
        // unequips.
        if(MySlotMg.ItemNameBase.text  == itemName)
        {
            // This "empty" value is overwritten a few lines below by Init_UseSlotInit, which
            // writes the marker that Init and Use_SlotMg check for.
            EasySave.saveString("empty", "UseSlot_Item");
          
            switch (Application.systemLanguage)
            {
                case SystemLanguage.Korean:
                    MySlotMg.ItemNameBase.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
                    MySlotMg.ItemNameTrans.localScale = new Vector3(15f, 15f, 1f);
                    MySlotMg.ItemNameBase.text = "빈슬롯";
                    break;

                case SystemLanguage.English:
                    MySlotMg.ItemNameBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                    MySlotMg.ItemNameBase.text = "empty";
                    MySlotMg.ItemNameTrans.localScale = new Vector3(20f, 20f, 1f);
                    break;

                default:
                    MySlotMg.ItemNameBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                    MySlotMg.ItemNameBase.text = "empty";
                    MySlotMg.ItemNameTrans.localScale = new Vector3(20f, 20f, 1f);
                    break;
            }              
            Init_UseSlotInit();
            // The manager is refreshed after the keys are reset, so it reads the cleared
            // UseSlot_Item.
            UseSlotMgBase.Update_SlotItem(); 
        }
        else
        {
            Update_Atlas();
            MySlotMg.ItemNameBase.text                  = itemName;
            MySlotMg.ItemNameTrans.localScale           = new Vector3(20f, 20f, 1f);
            MySlotMg.ItemNameBase.font                  = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
            // UseSlot_Item must be saved before the next line, which reads it back to build the
            // data key.
            EasySave.saveString(itemName, "UseSlot_Item");            
            // Item data is looked up under the saved name plus "_10"; for example, "X" reads
            // ItemsDatas["X_10"].
            SlotSave_Use(XMLLoad.Instance().ItemsDatas[EasySave.loadString("UseSlot_Item") + "_10"]);
            UseSlotMgBase.Update_SlotItem();     
        }

        // This runs for both equip and unequip, so the drag controller always gets the new slot
        // state.
        DragContorBase.Update_ItemState();     
    }


    /// <summary>
    /// Writes the empty marker to both name keys and zero or an empty string to every other slot
    /// field.
    /// </summary>
    public void Init_UseSlotInit()
    {
        EasySave.saveString("middle_slot_up_empty", "UseSlot_Item");
        EasySave.saveString("middle_slot_up_empty", "UseSlot_Item_m_Name");
        EasySave.saveInt(0, "UseSlot_Item_m_Level");
        EasySave.saveInt(0, "UseSlot_Item_m_Catagory");
        EasySave.saveString(string.Empty, "UseSlot_Item_m_Option");
        EasySave.saveInt(0, "UseSlot_Item_m_value");
        EasySave.saveInt(0, "UseSlot_Item_m_volume");
        EasySave.saveInt(0, "UseSlot_Item_m_Currency");
        EasySave.saveInt(0, "UseSlot_Item_m_price");
    }

    /// <summary>
    /// Copies the item's name, level, option, value, volume and price into the slot keys. Category
    /// and currency are saved as 2 instead of being taken from the item.
    /// </summary>
    public void SlotSave_Use(CItems _tempitems)
    {
        EasySave.saveString(_tempitems.m_Name, "UseSlot_Item_m_Name");
        EasySave.saveInt(_tempitems.m_Level, "UseSlot_Item_m_Level");

        EasySave.saveInt(2, "UseSlot_Item_m_Catagory");
        // Each of the eight listed options is saved as its lowercase name; any other option leaves
        // the previously saved option string.
        switch (_tempitems.m_Option)
        {
            case CItems.Option.att:
                EasySave.saveString("att", "UseSlot_Item_m_Option");
                break;
            case CItems.Option.boom:
                EasySave.saveString("boom", "UseSlot_Item_m_Option");
                break;
            case CItems.Option.bullet:
                EasySave.saveString("bullet", "UseSlot_Item_m_Option");
                break;
            case CItems.Option.critical:
                EasySave.saveString("critical", "UseSlot_Item_m_Option");
                break;
            case CItems.Option.headshot:
                EasySave.saveString("headshot", "UseSlot_Item_m_Option");
                break;
            case CItems.Option.hp:
                EasySave.saveString("hp", "UseSlot_Item_m_Option");
                break;
            case CItems.Option.money:
                EasySave.saveString("money", "UseSlot_Item_m_Option");
                break;
            case CItems.Option.reload:
                EasySave.saveString("reload", "UseSlot_Item_m_Option");
                break;
        }

        EasySave.saveInt(_tempitems.m_value, "UseSlot_Item_m_value");
        EasySave.saveInt(_tempitems.m_volume, "UseSlot_Item_m_volume");

        EasySave.saveInt(2, "UseSlot_Item_m_Currency");
        EasySave.saveInt(_tempitems.m_price, "UseSlot_Item_m_price");       
    }
}
