/*
 * Drives one perk entry in a list. Start finds the child transforms and UI components by name,
 * plus the atlas manager by object name, and every other method uses those references, so Start
 * must have run first. Update_Label shows a caption for a perk key and then compares that key with
 * the saved names of three perk slots to choose a state. Update_ItemState shows or hides the
 * "Checked" and "Slot" markers by moving them on or off screen and picks the slot-number mark.
 * Update_Item sets and sizes the icon, and Update applies an inspector test state once.
 */
using UnityEngine;

public class Perk_Item : MonoBehaviour
{
    public Transform LabelBGTrans;
    public Transform ItemTexTrans;
    /// <summary>
    /// Index 0 holds the "Checked" marker and index 1 the "Slot" marker; ItemStateBase uses the
    /// same order for their sprites.
    /// </summary>
    public Transform[] ItemStateTrans;

    public UISlicedSprite[] ItemStateBase;
    public UISprite ItemTexBase;
    public UILabel UILabelBase;
    /// <summary>
    /// Used only by Update: setting ApplyTestState makes the next frame call
    /// Update_ItemState(TestState) once, so a state (0 to 3) can be previewed from the inspector.
    /// </summary>
    public int TestState;
    public bool ApplyTestState;
    public StoreAtalsMg StoreAtalsBase;
    // Use this for initialization
    void Start()
    {
        LabelBGTrans = transform.Find("_BG");
        ItemTexTrans = transform.Find("Item_Tex");
        // The array order set here (0 = Checked, 1 = Slot) is what Update_ItemState relies on when
        // it positions each marker.
        ItemStateTrans = new Transform[2];
        ItemStateTrans[0] = transform.Find("Checked");
        ItemStateTrans[1] = transform.Find("Slot");
        // The later Update_* methods dereference these references without checks, so the named
        // children and components must exist under this object.
        ItemTexBase = ItemTexTrans.GetComponent("UISprite") as UISprite;
        UILabelBase = transform.Find("Label").GetComponent("UILabel") as UILabel;
        ItemStateBase = new UISlicedSprite[2];
        ItemStateBase[0] = ItemStateTrans[0].GetComponent("UISlicedSprite") as UISlicedSprite;
        ItemStateBase[1] = ItemStateTrans[1].GetComponent("UISlicedSprite") as UISlicedSprite;

        // Found by scene object name; Update_Altas reads its ItemsBigAltas array.
        StoreAtalsBase = GameObject.Find("10 AtlasMg").GetComponent("StoreAtalsMg") as StoreAtalsMg;
    }

    /// <summary>
    /// Update UILabel Text
    /// </summary>
    public void Update_Label(string _Label, bool _Lock)
    {
        // The raw key is written first, so a key that no case below matches is displayed
        // unchanged.
        UILabelBase.text = _Label;

        // Only the text changes here; _Label itself keeps the raw key, which the slot comparisons
        // below depend on.
        switch (_Label)
        {
            case "Increase_HP":
                {
                    UILabelBase.text = "HEALTH  +";
                }
                break;
            case "Increase_Attack":
                {
                    UILabelBase.text = "DAMAGE  +";
                }
                break;
            case "Auto_Reload":
                {
                    UILabelBase.text = "AUTO RELOAD";
                }
                break;
            case "Infinit_Bullet":
                {
                    UILabelBase.text = "INFINIT CLIP";
                }
                break;
            case "Increase_Headshot_Damage":
                {
                    UILabelBase.text = "HEADSHOT  +";
                }
                break;
            case "Increase_Critical_Percent":
                {
                    UILabelBase.text = "CRITICAL  +";
                }
                break;
        }


        // Slots are tested in the order 1, 2, 3 and the first match wins. For example, if
        // "PerkSlot02_m_Name" holds "Auto_Reload" and slot 1 holds something else, the entry gets
        // state 2. A key found in no slot gets state 0.
        if (EasySave.loadString("PerkSlot01_m_Name") == _Label)
        {
            Update_ItemState(1);
        }
        else if (EasySave.loadString("PerkSlot02_m_Name") == _Label)
        {
            Update_ItemState(2);
        }
        else if (EasySave.loadString("PerkSlot03_m_Name") == _Label)
        {
            Update_ItemState(3);
        }
        else
        {
            Update_ItemState(0);
        }
    }

    /// <summary>
    /// Texture 갱신 
    /// </summary>
    public void Update_Item(string _tex)
    {
        ItemTexBase.spriteName = _tex;
        // The scale is the atlas sprite's inner size divided by 2.133, so a 128x64 inner rect
        // gives a scale of about 60.0 x 30.0. This must follow the spriteName assignment, because
        // GetAtlasSprite reads the sprite that is currently set.
        ItemTexTrans.localScale = new Vector3(ItemTexBase.GetAtlasSprite().inner.width / 2.133f, ItemTexBase.GetAtlasSprite().inner.height / 2.133f, 1.0f);
    }
    /// <summary>
    /// State 0 hides both markers by moving them to y 10000. States 1 to 3 place Checked at y -1.61
    /// and Slot at y -14.22, then pick that slot's mark sprite. Any other value matches no case and
    /// leaves the markers where they are. The x and z coordinates are always kept.
    /// </summary>
    public void Update_ItemState(int _Slot)
    {
        switch (_Slot)
        {
            case 0:
                {
                    ItemStateTrans[0].localPosition = new Vector3(ItemStateTrans[0].localPosition.x, 10000, ItemStateTrans[0].localPosition.z);
                    ItemStateTrans[1].localPosition = new Vector3(ItemStateTrans[1].localPosition.x, 10000, ItemStateTrans[1].localPosition.z);
                    break;
                }
            case 1:
                {
                    ItemStateTrans[0].localPosition = new Vector3(ItemStateTrans[0].localPosition.x, -1.61f, ItemStateTrans[0].localPosition.z);
                    ItemStateTrans[1].localPosition = new Vector3(ItemStateTrans[1].localPosition.x, -14.22f, ItemStateTrans[1].localPosition.z);

                    // Only the Slot marker's sprite depends on the slot number; the Checked sprite
                    // is never changed here.
                    ItemStateBase[1].spriteName = "slot_list_slotmark_1";
                    break;
                }
            case 2:
                {
                    ItemStateTrans[0].localPosition = new Vector3(ItemStateTrans[0].localPosition.x, -1.61f, ItemStateTrans[0].localPosition.z);
                    ItemStateTrans[1].localPosition = new Vector3(ItemStateTrans[1].localPosition.x, -14.22f, ItemStateTrans[1].localPosition.z);

                    ItemStateBase[1].spriteName = "slot_list_slotmark_2";
                    break;
                }
            case 3:
                {
                    ItemStateTrans[0].localPosition = new Vector3(ItemStateTrans[0].localPosition.x, -1.61f, ItemStateTrans[0].localPosition.z);
                    ItemStateTrans[1].localPosition = new Vector3(ItemStateTrans[1].localPosition.x, -14.22f, ItemStateTrans[1].localPosition.z);

                    ItemStateBase[1].spriteName = "slot_list_slotmark_3";
                    break;
                }
        }
    }
    public void Update_Altas()
    {
        // Takes element 1 of the manager's ItemsBigAltas, while Use_Item takes element 0.
        ItemTexBase.atlas = StoreAtalsBase.ItemsBigAltas[1];
    }

    /// <summary>
    /// Update 
    /// </summary>
    void Update()
    {
        // The flag is cleared before the state is applied, so each setting of ApplyTestState
        // applies the test state once.
        if (ApplyTestState)
        {
            ApplyTestState = false;
            Update_ItemState(TestState);
        }
    }
}
