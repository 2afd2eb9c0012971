/*
 * Manages the equip area around a single Use_Slot. init binds the "Label_EQUIP" caption, the
 * "EquipBG" sprite and the "Slot_01" slot, and localises the caption. Update_ItemName passes the
 * selected item to the slot and calls Update_SlotItem, which picks one of three looks from
 * EasySave data. Use_Slot calls Update_SlotItem back after each equip or unequip, so the look
 * follows the saved state.
 */
using UnityEngine;

public class Use_SlotMg : MonoBehaviour 
{    
    private  Transform          LabelEQUIP_Trans;

    public   UILabel            LabelEQUIP_Base;
    public   UISprite           LabelEQUIPBG_Base;
    public   Use_Slot           UseSlot01_Base;

    public         string           nowItem;
    public         string           EmptyName;
    public         int              subIndex;
    // Use this for initialization
    void Start() 
    {
        init();
    }

    void init()
    {
        // This is the same marker that Use_Slot.Init_UseSlotInit saves for an empty slot.
        EmptyName                       = "middle_slot_up_empty";
        
        LabelEQUIP_Trans                = transform.Find("Label_EQUIP");
        LabelEQUIP_Base                 = LabelEQUIP_Trans.GetComponent("UILabel") as UILabel;
        LabelEQUIPBG_Base               = transform.Find("EquipBG").GetComponent("UISprite") as UISprite;
        UseSlot01_Base                  = transform.Find("Slot_01").GetComponent("Use_Slot") as Use_Slot;

        switch (Application.systemLanguage)
        {
            case SystemLanguage.Korean:
                LabelEQUIP_Base.font                = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
                LabelEQUIP_Trans.localScale         = new Vector3(20f, 20f, 1f);
                LabelEQUIP_Base.text                = " 장착";
                break;

            case SystemLanguage.English:
                LabelEQUIP_Base.font                = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                LabelEQUIP_Trans.localScale         = new Vector3(30f, 30f, 1f);
                LabelEQUIP_Base.text                = "EQUIP";
                break;

            default:
                LabelEQUIP_Base.font                = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                LabelEQUIP_Trans.localScale         = new Vector3(30f, 30f, 1f);
                LabelEQUIP_Base.text                = "EQUIP";
                break;
        }
    }
    /// <summary>
    /// Update the value of the Itemname.
    /// </summary>
    public void Update_ItemName(string _itemName, int _subIndex)
    {
        // Binding the children on demand lets callers select an item before Start has run.
        if(UseSlot01_Base == null)
        {
            init();
        }

        nowItem                      = _itemName;    
        subIndex                    = _subIndex;

        UseSlot01_Base.Update_ItemName(_itemName, subIndex);

        Update_SlotItem();
    }

    public void Update_Show(bool _switch)
    {
        if(_switch)
        {
            // The area is shown at y = 20.69. Hiding moves it to y = 10000 instead of deactivating
            // it.
            transform.localPosition = new Vector3(transform.localPosition.x, 20.69f, transform.localPosition.z);
        }
        else 
        {
            transform.localPosition = new Vector3(transform.localPosition.x, 10000f, transform.localPosition.z);
        }
    }

    public void Update_SlotItem()
    {
        // The cases are checked in order. First, the item equals the saved UseSlot_Item
        // (background 2). Next, its saved count is above 0 (background 1). Otherwise everything is
        // off. Example: nowItem "X" with UseSlot_Item "Y" and "X_Num" = 3 gives background 1, with
        // the caption and EQUIP label highlighted.
        if(nowItem != "middle_slot_up_empty" && (nowItem == EasySave.loadString("UseSlot_Item")))
        {
            UseSlot01_Base.Update_ItemBGBase(2);
            UseSlot01_Base.Update_LabelColor(1);
            UseSlot01_Base.Update_SlotBg(1);
            Update_EquipColor(1);
        }
        else if(nowItem != "middle_slot_up_empty" && (EasySave.loadInt(nowItem + "_Num")) > 0)
        {
            UseSlot01_Base.Update_ItemBGBase(1);
            UseSlot01_Base.Update_LabelColor(1);
            UseSlot01_Base.Update_SlotBg(1);
            Update_EquipColor(1);
        }
        else
        {
            UseSlot01_Base.Update_ItemBGBase(0);
            UseSlot01_Base.Update_LabelColor(0);
            UseSlot01_Base.Update_SlotBg(0);
            Update_EquipColor(0);
        }
    }

    /// <summary>
    /// 0 greys the EQUIP label and uses the off sprite; 1 shows it white with the on sprite; any
    /// other value changes nothing.
    /// </summary>
    public void Update_EquipColor(int _index)
    {
        switch(_index)
        {
            case 0:
                LabelEQUIP_Base.color = new Color(0.32f, 0.32f, 0.32f, 1f);
                LabelEQUIPBG_Base.spriteName = "middle_equip_off";
                break;

            case 1:
                LabelEQUIP_Base.color = new Color(1, 1, 1f, 1f);
                LabelEQUIPBG_Base.spriteName = "middle_equip_on";
                break;
        }
    }
   
}
