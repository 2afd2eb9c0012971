/*
 * Shows the selected use item. Start finds the icon, the "Checked" marker, the label and the atlas
 * manager, which the other methods need. Update_Label shows the name and shows the marker only
 * when the saved "UseSlot_Item_m_Name" equals that name. Update_Item sets the icon sprite and
 * sizes it from the atlas, and Update_Altas selects atlas 0.
 */
using UnityEngine;

public class Use_Item : MonoBehaviour {

    public Transform LabelBGTrans;
    public Transform ItemTexTrans;
    public Transform ItemStateTrans;
    public UISlicedSprite ItemStateBase;
    public UISprite ItemTexBase;
    public UILabel UILabelBase;
    public bool TestState;
    public bool ApplyTestState;
    public StoreAtalsMg StoreAtalsBase;

    // Use this for initialization
    void Start()
    {
        LabelBGTrans = transform.Find("_BG");
        ItemTexTrans = transform.Find("Item_Tex");
        ItemStateTrans = transform.Find("Checked");
        ItemTexBase = ItemTexTrans.GetComponent("UISprite") as UISprite;
        StoreAtalsBase = GameObject.Find("10 AtlasMg").GetComponent("StoreAtalsMg") as StoreAtalsMg;
        UILabelBase = transform.Find("Label").GetComponent("UILabel") as UILabel;
    }

    /// <summary>
    /// Update UILabel Text
    /// </summary>
    public void Update_Label(string _Label)
    {
        UILabelBase.text = _Label;

        if (EasySave.loadString("UseSlot_Item_m_Name") == _Label)
        {
            Update_ItemState(true);
        }
        else
        {
            Update_ItemState(false);
        }
    }

    /// <summary>
    /// Texture 갱신 
    /// </summary>
    public void Update_Item(string _tex)
    {
        ItemTexBase.spriteName = _tex;
        // The icon's scale is the sprite's inner size divided by 2.133; for example, 128x64 gives
        // about 60.0 x 30.0. This must follow the spriteName assignment.
        ItemTexTrans.localScale = new Vector3(ItemTexBase.GetAtlasSprite().inner.width / 2.133f, ItemTexBase.GetAtlasSprite().inner.height / 2.133f, 1.0f);
    }
    public void Update_ItemState(bool _check)
    {
        if (_check == true)
        {
            // The marker is shown at y -1.61 and hidden at y 10000, with x and z kept.
            ItemStateTrans.localPosition = new Vector3(ItemStateTrans.localPosition.x, -1.61f, ItemStateTrans.localPosition.z);
        }
        else
        {
            ItemStateTrans.localPosition = new Vector3(ItemStateTrans.localPosition.x, 10000, ItemStateTrans.localPosition.z);
        }
    }
    public void Update_Altas()
    {
        ItemTexBase.atlas = StoreAtalsBase.ItemsBigAltas[0];
    }

    void Update()
    {
        // Cleared before applying, so each setting of ApplyTestState applies TestState once.
        if (ApplyTestState == true)
        {
            ApplyTestState = false;
            Update_ItemState(TestState);
        }
    }
}
