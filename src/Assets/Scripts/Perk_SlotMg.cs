/*
 * Manages a panel with three Items_Slot children and an equip label with its background. init
 * finds these children and sets the label's font, scale and text from the system language.
 * Update_ItemName stores the current item and passes it with the sub-index to all three slots.
 * Update_SlotItem then restyles each slot from saved data: whether that slot holds the item, and
 * whether the item's saved level is above zero. Update_EquipColor is called once per slot block,
 * so the slot 3 block runs last and decides the equip label's final look.
 */
using UnityEngine;


public class Perk_SlotMg : MonoBehaviour
{
    /// <summary>
    /// Not public, so init is the only place that assigns it; the equip label's scale is set
    /// through it.
    /// </summary>
    Transform LabelEQUIP_Trans;
    public UILabel LabelEQUIP_Base;
    public UISprite LabelEQUIPBG_Base;

    public Items_Slot PerkSlot01_Base;
    public Items_Slot PerkSlot02_Base;
    public Items_Slot PerkSlot03_Base;

    public string nowItem;
    public string EmptyName;
    public int subIndex;


	// Use this for initialization
	void Start () {
		// Kept in a separate method so Update_ItemName can run it when it is called before Start.
		init();
	}

    void init()
    {
        EmptyName = "middle_slot_up_empty";

        LabelEQUIP_Trans = transform.Find("Label_EQUIP");
        LabelEQUIP_Base = LabelEQUIP_Trans.GetComponent("UILabel") as UILabel;

        LabelEQUIPBG_Base = transform.Find("EquipBG").GetComponent("UISprite") as UISprite;

        PerkSlot01_Base = transform.Find("Slot_01").GetComponent("Items_Slot") as Items_Slot;
        PerkSlot02_Base = transform.Find("Slot_02").GetComponent("Items_Slot") as Items_Slot;
        PerkSlot03_Base = transform.Find("Slot_03").GetComponent("Items_Slot") as Items_Slot;

        // Korean selects the Korean font at scale 20. English and every other language share the
        // Bebas font at scale 30 with the text "EQUIP".
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Korean: // 한국어
                {
                    LabelEQUIP_Base.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
                    LabelEQUIP_Trans.localScale = new Vector3(20.0f, 20.0f, 1.0f);
                    LabelEQUIP_Base.text = " 장착";
                    break;
                }
            case SystemLanguage.English: // 미국
                {
                    LabelEQUIP_Base.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                    LabelEQUIP_Trans.localScale = new Vector3(30.0f, 30.0f, 1.0f);
                    LabelEQUIP_Base.text = "EQUIP";
                    break;
                }
            default:
                { // 미국
                    LabelEQUIP_Base.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                    LabelEQUIP_Trans.localScale = new Vector3(30.0f, 30.0f, 1.0f);
                    LabelEQUIP_Base.text = "EQUIP";
                    break;
                }
        }
    }
    public void Update_ItemName(string _itemName, int _subIndex)
    {
        // Only slot 1 is checked as the sign that init has not run yet; init assigns all three
        // slots together.
        if(PerkSlot01_Base == null)
        {
            init();
        }
        // Stored because Update_SlotItem reads nowItem, both to build the saved-level key and to
        // compare with each slot's saved item.
        nowItem = _itemName;
        subIndex = _subIndex;

        // All three slots receive the same item name and sub-index.
        PerkSlot01_Base.Update_ItemName(_itemName, subIndex);
        PerkSlot02_Base.Update_ItemName(_itemName, subIndex);
        PerkSlot03_Base.Update_ItemName(_itemName, subIndex);

        Update_SlotItem();
    }

    /// <summary>
    /// Index 0 greys the label (0.32) and selects the "off" background; index 1 makes it white and
    /// selects "on". Any other index changes nothing.
    /// </summary>
    public void Update_EquipColor(int _index)
    {
        switch (_index)
        {
            case 0:
                {
                    LabelEQUIP_Base.color = new Color(0.32f, 0.32f, 0.32f, 1.0f);
                    LabelEQUIPBG_Base.spriteName = "middle_equip_off";
                    break;
                }
            case 1:
                {
                    LabelEQUIP_Base.color = new Color(1.0f,1.0f,1.0f,1.0f);
                    LabelEQUIPBG_Base.spriteName = "middle_equip_on";
                    break;
                }
        }
    }

    /// <summary>
    /// Shows the panel at y 29.2 or hides it at y 10000, keeping x and z.
    /// </summary>
    public void Update_Show(bool _switch)
    {
        if(_switch == true)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, 29.2f, transform.localPosition.z);
        }
        else
        {
            transform.localPosition = new Vector3(transform.localPosition.x, 10000, transform.localPosition.z);
        }
    }

    /// <summary>
    /// Per slot: the empty placeholder name gives state 0 everywhere. An item matching that slot's
    /// saved item gives background 2. Otherwise a saved "&lt;item&gt;_LV" above 0 gives background
    /// 1, and anything else gives 0. For example, with nowItem "X", PerkSlot02_Item "X" and X_LV 3,
    /// slots 1 and 3 get background 1, slot 2 gets 2, and all label states are 1.
    /// </summary>
    public void Update_SlotItem()
    {

        // This literal is the same string that init stores in EmptyName.
        if (nowItem != "middle_slot_up_empty")
        {
            if (nowItem == EasySave.loadString("PerkSlot01_Item"))
            {
                PerkSlot01_Base.Update_ItemBGBase(2);

                PerkSlot01_Base.Update_SlotLabelBG(1);
                PerkSlot01_Base.Update_LabelColor(1);
                // A matching slot and an owned item both give label background, label color and
                // equip color 1; only the item background (2 or 1) tells them apart.
                Update_EquipColor(1);
            }
            else if (EasySave.loadInt(nowItem + "_LV") > 0)
            {
                PerkSlot01_Base.Update_ItemBGBase(1);

                PerkSlot01_Base.Update_SlotLabelBG(1);
                PerkSlot01_Base.Update_LabelColor(1);
                Update_EquipColor(1);
            }
            else
            {
                PerkSlot01_Base.Update_ItemBGBase(0);

                PerkSlot01_Base.Update_SlotLabelBG(0);
                PerkSlot01_Base.Update_LabelColor(0);
                Update_EquipColor(0);
            }
        }
        else
        {
            PerkSlot01_Base.Update_ItemBGBase(0);

            PerkSlot01_Base.Update_SlotLabelBG(0);
            PerkSlot01_Base.Update_LabelColor(0);
            Update_EquipColor(0);
        }

        // Slot 2 follows the same rules as slot 1 but compares with its own saved key,
        // "PerkSlot02_Item".
        if (nowItem != "middle_slot_up_empty")
        {
            if (nowItem == EasySave.loadString("PerkSlot02_Item"))
            {
                PerkSlot02_Base.Update_ItemBGBase(2);

                PerkSlot02_Base.Update_SlotLabelBG(1);
                PerkSlot02_Base.Update_LabelColor(1);
                Update_EquipColor(1);
            }
            else if (EasySave.loadInt(nowItem + "_LV") > 0)
            {
                PerkSlot02_Base.Update_ItemBGBase(1);

                PerkSlot02_Base.Update_SlotLabelBG(1);
                PerkSlot02_Base.Update_LabelColor(1);
                Update_EquipColor(1);
            }
            else
            {
                PerkSlot02_Base.Update_ItemBGBase(0);

                PerkSlot02_Base.Update_SlotLabelBG(0);
                PerkSlot02_Base.Update_LabelColor(0);
                Update_EquipColor(0);
            }
        }
        else
        {
            PerkSlot02_Base.Update_ItemBGBase(0);

            PerkSlot02_Base.Update_SlotLabelBG(0);
            PerkSlot02_Base.Update_LabelColor(0);
            Update_EquipColor(0);
        }


        // The slot 3 block runs last, so its Update_EquipColor call sets the final equip look. For
        // example, an item that is saved only in slot 1 and has level 0 ends up with equip color
        // 0.
        if (nowItem != "middle_slot_up_empty")
        {
            if (nowItem == EasySave.loadString("PerkSlot03_Item"))
            {
                PerkSlot03_Base.Update_ItemBGBase(2);

                PerkSlot03_Base.Update_SlotLabelBG(1);
                PerkSlot03_Base.Update_LabelColor(1);
                Update_EquipColor(1);
            }
            else if (EasySave.loadInt(nowItem + "_LV") > 0)
            {
                PerkSlot03_Base.Update_ItemBGBase(1);

                PerkSlot03_Base.Update_SlotLabelBG(1);
                PerkSlot03_Base.Update_LabelColor(1);
                Update_EquipColor(1);
            }
            else
            {
                PerkSlot03_Base.Update_ItemBGBase(0);

                PerkSlot03_Base.Update_SlotLabelBG(0);
                PerkSlot03_Base.Update_LabelColor(0);
                Update_EquipColor(0);
            }
        }
        else
        {
            PerkSlot03_Base.Update_ItemBGBase(0);

            PerkSlot03_Base.Update_SlotLabelBG(0);
            PerkSlot03_Base.Update_LabelColor(0);
            Update_EquipColor(0);
        }
        
    }
}
