/*
 * Displays one gun entry: a picture sprite sized from its atlas, a name label, a lock icon, and
 * slot markers that show whether the gun is saved in slot 1 or slot 2. Awake caches the child
 * objects by name and hides the lock. Update_Altas picks which big atlas the picture uses, and
 * Update_Item then takes the sprite from that atlas. Update_Label sets the name, the markers and
 * the lock together.
 */
using UnityEngine;

public class Guns_Item : MonoBehaviour {

    public Transform LabelBGTrans;
    public Transform ItemTexTrans;
    public Transform[] ItemStateTrans;
    public Transform LockTrans;

    public UISlicedSprite[] ItemStateBase;
    public UISlicedSprite ItemTexBase;
    public UILabel UILabelBase;
    public int TestState;
    public bool ApplyTestState;
	//Atals
	public StoreAtalsMg StoreAtalsBase;

    
    private void Init()
    {
        LabelBGTrans = transform.Find("_BG");
        ItemTexTrans = transform.Find("Item_Tex");
        LockTrans = transform.Find("Lock");
        ItemStateTrans = new Transform[2];
        ItemStateTrans[0] = transform.Find("Checked");
        ItemStateTrans[1] = transform.Find("Slot");

        UILabelBase = transform.Find("Label").GetComponent("UILabel") as UILabel;
        ItemTexBase = ItemTexTrans.GetComponent("UISlicedSprite") as UISlicedSprite;
        ItemStateBase = new UISlicedSprite[2];
        ItemStateBase[0] = ItemStateTrans[0].GetComponent("UISlicedSprite") as UISlicedSprite;
        ItemStateBase[1] = ItemStateTrans[1].GetComponent("UISlicedSprite") as UISlicedSprite;

        // The lock starts hidden and stays that way until Update_Label says otherwise.
        Update_Lock(false);
    }
    void Awake()
    {
        Init();
    }
    public void Update_Label(string _Label,bool _Lock)
    {        
        UILabelBase.text = _Label;
        // The label is compared with the gun name saved for slot 1, then slot 2, so a name saved
        // in both shows the slot 1 mark; a name saved in neither hides the markers.
        if (EasySave.loadString("Slot01_m_GunName") == _Label)
        {
            Update_ItemState(1);
        }
        else if (EasySave.loadString("Slot02_m_GunName") == _Label)
        {
            Update_ItemState(2);
        }
        else
        {
            Update_ItemState(0);
        }
        Update_Lock(_Lock);
    }
    public void Update_Item(string _tex)
    {
        ItemTexBase.spriteName = _tex;
        // Scales the picture to the atlas sprite's inner size divided by 2.133, e.g. an inner
        // width of 256 gives an x scale of about 120. The sprite is looked up in the atlas last
        // set by Update_Altas.
        ItemTexTrans.localScale = new Vector3(ItemTexBase.GetAtlasSprite().inner.width/2.133f, ItemTexBase.GetAtlasSprite().inner.height/2.133f, 1f);
    }
    public void Update_ItemState(int _Slot)
    {
        // 0 hides the check and slot marks; 1 to 3 place them at fixed heights and choose the
        // matching slot mark sprite; any other value leaves them untouched.
        switch(_Slot)
        {
            case 0:
                ItemStateTrans[0].localPosition = new Vector3(ItemStateTrans[0].localPosition.x,10000, ItemStateTrans[0].localPosition.z);
                ItemStateTrans[1].localPosition = new Vector3(ItemStateTrans[1].localPosition.x, 10000, ItemStateTrans[1].localPosition.z);
                break;
            case 1:
                ItemStateTrans[0].localPosition = new Vector3(ItemStateTrans[0].localPosition.x, -1.61f, ItemStateTrans[0].localPosition.z);
                ItemStateTrans[1].localPosition = new Vector3(ItemStateTrans[1].localPosition.x, -14.22f, ItemStateTrans[1].localPosition.z);
                ItemStateBase[1].spriteName = "slot_list_slotmark_1";
                break;
            case 2:
                ItemStateTrans[0].localPosition = new Vector3(ItemStateTrans[0].localPosition.x, -1.61f, ItemStateTrans[0].localPosition.z);
                ItemStateTrans[1].localPosition = new Vector3(ItemStateTrans[1].localPosition.x, -14.22f, ItemStateTrans[1].localPosition.z);
                ItemStateBase[1].spriteName = "slot_list_slotmark_2";
                break;
            case 3:
                ItemStateTrans[0].localPosition = new Vector3(ItemStateTrans[0].localPosition.x, -1.61f, ItemStateTrans[0].localPosition.z);
                ItemStateTrans[1].localPosition = new Vector3(ItemStateTrans[1].localPosition.x, -14.22f, ItemStateTrans[1].localPosition.z);
                ItemStateBase[1].spriteName = "slot_list_slotmark_3";
                break;
        }
    }
    void Update_Lock(bool _Check)
    {
        // The lock is shown at local y 0 and hidden at y 10000.
        if(_Check)
        {
            LockTrans.localPosition = new Vector3(LockTrans.localPosition.x, 0f, LockTrans.localPosition.z);
        }
        else
        {
            LockTrans.localPosition = new Vector3(LockTrans.localPosition.x, 10000f, LockTrans.localPosition.z);
        }
    }
    public void Update_Altas(int index)
    {
        if (!StoreAtalsBase)
        {
            StoreAtalsBase = GameObject.Find("10 AtlasMg").GetComponent("StoreAtalsMg") as StoreAtalsMg;
        }
        // Index 1 to 4 selects the GunsBigAtlas entry at index minus one, so index 3 uses entry 2;
        // any other index keeps the current atlas.
        switch (index)
        {
            case 1:
                ItemTexBase.atlas = StoreAtalsBase.GunsBigAtlas[0];
                break;
            case 2:
                ItemTexBase.atlas = StoreAtalsBase.GunsBigAtlas[1];
                break;
            case 3:
                ItemTexBase.atlas = StoreAtalsBase.GunsBigAtlas[2];
                break;
            case 4:
                ItemTexBase.atlas = StoreAtalsBase.GunsBigAtlas[3];
                break;
        }
    }
    void Update()
    {
        // Inspector test hook that applies TestState once through Update_ItemState.
        if (ApplyTestState)
        {
            ApplyTestState = false;
            Update_ItemState(TestState);
        }
    }
}
