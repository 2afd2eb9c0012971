/*
 * Controls the equip area for the selected gun. init finds the EQUIP label, localises it and
 * initialises the two Guns_Slot children. Update_ItemName passes the gun name and sub-index to
 * both slots and then runs Update_SlotItem. That method colours each slot and the EQUIP button
 * from saved data: equipped when the gun is the one saved for that slot, owned when its saved
 * level is above 0, and off otherwise.
 */
using UnityEngine;

public class Guns_SlogMG : MonoBehaviour {

    public string nowItem;
    public string EmptyName;

    private UnityEngine.Transform LabelEQUIP_Trans;
    private UILabel LabelEQUIP_Base;
    private UISlicedSprite LabelEQUIPBG_Base;
    
    public Guns_Slot GunsSlot01_Base;
    public Guns_Slot GunsSlot02_Base;
    public int subIndex;

    public void init()
    {
        EmptyName = "middle_slot_up_empty";

        LabelEQUIP_Trans = transform.Find("Label_EQUIP");
        LabelEQUIP_Base = LabelEQUIP_Trans.GetComponent("UILabel") as UILabel;
        LabelEQUIPBG_Base = transform.Find("Label_EQUIPBG").GetComponent("UISlicedSprite") as UISlicedSprite;

        GunsSlot01_Base = transform.Find("Slot_01").GetComponent("Guns_Slot") as Guns_Slot;
        GunsSlot01_Base.Init();
        GunsSlot02_Base = transform.Find("Slot_02").GetComponent("Guns_Slot") as Guns_Slot;
        GunsSlot02_Base.Init();

        // Korean devices get the Korean font at scale 20; English and every other language use the
        // bebas font at scale 30 with EQUIP.
        switch(Application.systemLanguage)
        {
            case SystemLanguage.Korean:
                {
                    LabelEQUIP_Base.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
                    LabelEQUIP_Trans.localScale = new Vector3(20f, 20f, 1f);
                    LabelEQUIP_Base.text = " 장착";
                } break;
            case SystemLanguage.English:
                {
                    LabelEQUIP_Base.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                    LabelEQUIP_Trans.localScale = new Vector3(30f, 30f, 1f);
                    LabelEQUIP_Base.text = "EQUIP";
                } break;
            default:
                {
                    LabelEQUIP_Base.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                    LabelEQUIP_Trans.localScale = new Vector3(30f, 30f, 1f);
                    LabelEQUIP_Base.text = "EQUIP";
                } break;
        }
    }
    public void Update_ItemName(string _itemName,int _subIndex)
    {
        // An unset Slot_01 means init has not run yet, so it runs here before either slot is used.
        if(GunsSlot01_Base == null)
        {
            init();
        }
        nowItem = _itemName;
        subIndex = _subIndex;
        GunsSlot01_Base.Update_ItemName(_itemName,subIndex);
        GunsSlot02_Base.Update_ItemName(_itemName,subIndex);
        Update_SlotItem();
    }
    public void Update_Show(bool _switch)
    {
        // Visible at local y 29.2, hidden at y 10000.
        if(_switch)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, 29.2f, transform.localPosition.z);
        }
        else
        {
            transform.localPosition = new Vector3(transform.localPosition.x, 10000f, transform.localPosition.z);
        }
    }
    public void Update_EquipColor(int _index)
    {
        // 0 gives the grey text and the off sprite, 1 the lighter text and the on sprite; any
        // other value changes nothing.
        switch (_index)
        {
            case 0:
                LabelEQUIP_Base.color = new Color(0.32f, 0.32f, 0.32f, 1f);
                LabelEQUIPBG_Base.spriteName = "middle_equip_off";
                break;
            case 1:
                LabelEQUIP_Base.color = new Color(0.67f, 0.68f, 0.67f, 1f);
                LabelEQUIPBG_Base.spriteName = "middle_equip_on";
                break;
        }
    }
    public void Update_SlotItem()
    {
        // The empty-slot placeholder name never counts as equipped or owned. State 2 marks the gun
        // saved in Slot01_Item, and state 1 marks any gun with a saved level above 0.
        if (nowItem != "middle_slot_up_empty" && nowItem == EasySave.loadString("Slot01_Item"))
        {
            GunsSlot01_Base.Update_ItemBGBase(2);
            GunsSlot01_Base.Update_SlotLabelBG(1);
            GunsSlot01_Base.Update_LabelColor(1);

            Update_EquipColor(1);
        }
        else if (nowItem != "middle_slot_up_empty" && EasySave.loadInt(nowItem + "_LV") > 0)
        {
            GunsSlot01_Base.Update_ItemBGBase(1);
            GunsSlot01_Base.Update_SlotLabelBG(1);
            GunsSlot01_Base.Update_LabelColor(1);

            Update_EquipColor(1);
        }
        else
        {
            GunsSlot01_Base.Update_ItemBGBase(0);
            GunsSlot01_Base.Update_SlotLabelBG(0);
            GunsSlot01_Base.Update_LabelColor(0);

            Update_EquipColor(0);
        }

        // The EQUIP colour set for Slot_02 overwrites the one set for Slot_01, so it ends up on
        // only when the gun is saved in Slot02_Item or has a level above 0, and off otherwise.
        if (nowItem != "middle_slot_up_empty" && nowItem == EasySave.loadString("Slot02_Item"))
        {
            GunsSlot02_Base.Update_ItemBGBase(2);
            GunsSlot02_Base.Update_SlotLabelBG(1);
            GunsSlot02_Base.Update_LabelColor(1);

            Update_EquipColor(1);
        }
        else if (nowItem != "middle_slot_up_empty" && EasySave.loadInt(nowItem + "_LV") > 0)
        {
            GunsSlot02_Base.Update_ItemBGBase(1);
            GunsSlot02_Base.Update_SlotLabelBG(1);
            GunsSlot02_Base.Update_LabelColor(1);

            Update_EquipColor(1);
        }
        else
        {
            GunsSlot02_Base.Update_ItemBGBase(0);
            GunsSlot02_Base.Update_SlotLabelBG(0);
            GunsSlot02_Base.Update_LabelColor(0);

            Update_EquipColor(0);
        }
    }
}
