/*
 * Controls the look of one store list entry. Init finds the entry's children by fixed names
 * (_Background, ItemTexture, 01 Name, 02 Bonus+, 03 Lock and 04 Blank, plus their children). It
 * caches their transforms in ItemTransform, caches their NGUI widgets in ItemBase, and localises
 * the bonus label. The remaining methods switch atlases and set sprites, text and scales. They
 * show or hide parts by changing alpha rather than deactivating objects. Update_Blank and
 * Update_InitPos call Init themselves while LockTrans is still null, so they work even before
 * Start has run.
 */
using UnityEngine;

public class DragItemLayout : MonoBehaviour {

    /// <summary>
    /// Transforms of the entry's parts, filled by Init and used for position and scale changes.
    /// </summary>
    [System.Serializable]
    public class ItemTransform
    {
        public Transform _BackGround;
        public Transform _Item_Texture;
        public Transform _Item_State;
        public Transform _Item_Name_BG;
        public Transform _Item_Name;

        public Transform _Bonus_Label;
        public Transform _Bonus_BG;
        public Transform _Bonus_Nums;
        public Transform _Bonus_Plus;
        
    }
    /// <summary>
    /// Widgets that match ItemTransform's parts, used for sprites, text, fonts and alpha.
    /// </summary>
    [System.Serializable]
    public class ItemBase
    {
        public UISlicedSprite _BackGround;
        public UISprite _Item_Texture;
        public UISprite _Item_State;
        public UISprite _Item_Name_BG;
        public UILabel _Bonus_Nums;
        public UISprite _Bonus_BG;
        public UILabel _Bonus_Label;
        public UILabel _Bonus_Plus;
        public UILabel _Item_Name;
    }

    public enum ITEMSTATE
    {
        Slot1,
        Slot2,
        Slot3,
        Gold,
        Cash,
        Lock
    }

    public ItemTransform myItemTransform;
    public ItemBase myItemBase;
    public int MyIndex;
    public int StartNum;
    public int LastNum;
    public Transform LockTrans;
    public UISprite LockBase;
    public Transform NameTrans;
    public Transform BonusTrans;
    public ITEMSTATE MyITEMSTATE;
    public Transform Blank;
    public UISprite BlankBase;
    /// <summary>
    /// Atlas manager found on the object named 10 AtlasMg. Update_Altas fetches it again if it is
    /// missing.
    /// </summary>
    public StoreAtalsMg StoreAtalsBase;

    void Start () {
        Init();
    }

    /// <summary>
    /// Every named child must exist, because each Find result is dereferenced immediately. Calling
    /// Init again replaces both holder objects with fresh lookups.
    /// </summary>
    public void Init()
    {
        myItemTransform = new ItemTransform();
        myItemTransform._BackGround = transform.Find("_Background");
        myItemTransform._Item_State = transform.Find("Label_ItmeState");
        myItemTransform._Item_Texture = transform.Find("ItemTexture");
        NameTrans = transform.Find("01 Name");
        myItemTransform._Item_Name_BG = NameTrans.Find("BG");
        myItemTransform._Item_Name = NameTrans.Find("Label");
        BonusTrans = transform.Find("02 Bonus+");
        myItemTransform._Bonus_BG = BonusTrans.Find("BG");
        myItemTransform._Bonus_Label = BonusTrans.Find("Bonus");
        myItemTransform._Bonus_Nums = BonusTrans.Find("Nums");
        myItemTransform._Bonus_Plus = BonusTrans.Find("Plus");
        LockTrans = transform.Find("03 Lock");
        LockBase = (UISprite)LockTrans.GetComponent("UISprite");
        Blank = transform.Find("04 Blank");
        BlankBase = (UISprite)Blank.GetComponent("UISprite");

        myItemBase = new ItemBase();
        myItemBase._BackGround = (UISlicedSprite)myItemTransform._BackGround.GetComponent("UISlicedSprite");
        myItemBase._Item_State = (UISprite)myItemTransform._Item_State.GetComponent("UISprite");
        myItemBase._Item_Texture = (UISprite)myItemTransform._Item_Texture.GetComponent("UISprite");
        myItemBase._Item_Name = (UILabel)myItemTransform._Item_Name.GetComponent("UILabel");
        myItemBase._Item_Name_BG = (UISprite)myItemTransform._Item_Name_BG.GetComponent("UISprite");
        myItemBase._Bonus_Nums = (UILabel)myItemTransform._Bonus_Nums.GetComponent("UILabel");
        myItemBase._Bonus_BG = (UISprite)myItemTransform._Bonus_BG.GetComponent("UISprite");
        myItemBase._Bonus_Label = (UILabel)myItemTransform._Bonus_Label.GetComponent("UILabel");
        myItemBase._Bonus_Plus = (UILabel)myItemTransform._Bonus_Plus.GetComponent("UILabel");
        StoreAtalsBase = (StoreAtalsMg)GameObject.Find("10 AtlasMg").GetComponent("StoreAtalsMg");
        // Korean gets its own font, Korean text and scale 10. English and every other language
        // share the same font, the text BONUS and scale 13.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Korean:
                myItemBase._Bonus_Label.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
                myItemTransform._Bonus_Label.localScale = new Vector3(10, 10, 1);
                myItemBase._Bonus_Label.text = "보너스";
            break;

            case SystemLanguage.English:
                myItemBase._Bonus_Label.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                myItemBase._Bonus_Label.text = "BONUS";
                myItemTransform._Bonus_Label.localScale = new Vector3(13, 13, 1);
            break;

            default:
                myItemBase._Bonus_Label.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                myItemBase._Bonus_Label.text = "BONUS";
                myItemTransform._Bonus_Label.localScale = new Vector3(13, 13, 1);
            break;
        }
    }

    /// <summary>
    /// Maps 1–4 to GunsBigAtlas[0..3], 5–6 to ItemsMiniAltas[0..1] and 7–8 to PreiumBigAtas[0..1].
    /// Other values leave the atlas unchanged. Call this before setting a sprite from that atlas,
    /// because Update_ItemTexture reads the sprite's size from the current atlas.
    /// </summary>
    public void Update_Altas(int _subIndex)
    {
        if(!StoreAtalsBase)
        {
            StoreAtalsBase = (StoreAtalsMg)GameObject.Find("10 AtlasMg").GetComponent("StoreAtalsMg");
        }

        switch (_subIndex)
        {
            case 1:
                myItemBase._Item_Texture.atlas = StoreAtalsBase.GunsBigAtlas[0];
            break;

            case 2:
                myItemBase._Item_Texture.atlas = StoreAtalsBase.GunsBigAtlas[1];
            break;

            case 3:
                myItemBase._Item_Texture.atlas = StoreAtalsBase.GunsBigAtlas[2];
            break;

            case 4:
                myItemBase._Item_Texture.atlas = StoreAtalsBase.GunsBigAtlas[3];
            break;

            case 5:
                myItemBase._Item_Texture.atlas = StoreAtalsBase.ItemsMiniAltas[0];
            break;

            case 6:
                myItemBase._Item_Texture.atlas = StoreAtalsBase.ItemsMiniAltas[1];
            break;

            case 7:
                myItemBase._Item_Texture.atlas = StoreAtalsBase.PreiumBigAtas[0];
            break;

            case 8:
                myItemBase._Item_Texture.atlas = StoreAtalsBase.PreiumBigAtas[1];
            break;

        }
    }

    /// <summary>
    /// Part codes shared with Update_TransScale and Update_Texture: 1 background, 2 name label, 3
    /// state sprite, 4 item texture. Other codes do nothing.
    /// </summary>
    public void Update_TransPosition(int _index, Vector3 _Position)
    {
        switch (_index)
        {
            case 1:
                myItemTransform._BackGround.localPosition = _Position;
            break;

            case 2:
                myItemTransform._Item_Name.localPosition = _Position;
            break;

            case 3:
                myItemTransform._Item_State.localPosition = _Position;
            break;

            case 4:
                myItemTransform._Item_Texture.localPosition = _Position;
            break;
        }
    }

    public void Update_TransScale(int _index, Vector3 _Scale)
    {
        switch (_index)
        {
            case 1:
                myItemTransform._BackGround.localScale = _Scale;
            break;

            case 2:
                myItemTransform._Item_Name.localScale = _Scale;
            break;

            case 3:
                myItemTransform._Item_State.localScale = _Scale;
            break;

            case 4:
                myItemTransform._Item_Texture.localScale = _Scale;
            break;
        }
    }

    /// <summary>
    /// Code 2 sets the name label's text rather than a sprite name.
    /// </summary>
    public void Update_Texture(int _index, string _Name)
    {
        switch (_index)
        {
            case 1:
                myItemBase._BackGround.spriteName = _Name;
            break;

            case 2:
                myItemBase._Item_Name.text = _Name;
            break;

            case 3:
                myItemBase._Item_State.spriteName = _Name;
            break;

            case 4:
                myItemBase._Item_Texture.spriteName = _Name;
            break;
        }
    }

    /// <summary>
    /// Shows or hides the state sprite through alpha only (1 or 0), keeping its RGB and sprite
    /// name.
    /// </summary>
    public void ItemStateShow(bool Check)
    {
        
        if (Check)
        {
            myItemBase._Item_State.color = new Color(myItemBase._Item_State.color.r, myItemBase._Item_State.color.g, myItemBase._Item_State.color.b, 255f/255f);
        }
        else
        {
            myItemBase._Item_State.color = new Color(myItemBase._Item_State.color.r, myItemBase._Item_State.color.g, myItemBase._Item_State.color.b, 0f/255f);
        }
    }

    /// <summary>
    /// States 1–3 show a slot mark, and states 4 and 5 show the gold and cash icons. State 6 hides
    /// the mark without changing its sprite, and any other value does nothing.
    /// </summary>
    public void Update_ItemState(int _State)
    {
        switch(_State)
        {
            case 1:
                myItemBase._Item_State.spriteName = "slot_list_slotmark_1";
                ItemStateShow(true);
            break;

            case 2:
                myItemBase._Item_State.spriteName = "slot_list_slotmark_2";
                ItemStateShow(true);
            break;

            case 3:
                myItemBase._Item_State.spriteName = "slot_list_slotmark_3";
                ItemStateShow(true);
            break;

            case 4:
                myItemBase._Item_State.spriteName = "icon_gold";
                ItemStateShow(true);
            break;

            case 5:
                myItemBase._Item_State.spriteName = "icon_cash";
                ItemStateShow(true);
            break;


            case 6:
                ItemStateShow(false);
            break;
        }
    }

    /// <summary>
    /// Toggles all four bonus widgets together with alpha 0 or 1, keeping their colours.
    /// </summary>
    public void BonusShow(bool Check)
    {
        if (!Check)
        {            
            myItemBase._Bonus_BG.color = new Color(myItemBase._Bonus_BG.color.r, myItemBase._Bonus_BG.color.g, myItemBase._Bonus_BG.color.b, 0f);
            myItemBase._Bonus_Label.color = new Color(myItemBase._Bonus_Label.color.r, myItemBase._Bonus_Label.color.g, myItemBase._Bonus_Label.color.b, 0f);
            myItemBase._Bonus_Nums.color = new Color(myItemBase._Bonus_Nums.color.r, myItemBase._Bonus_Nums.color.g, myItemBase._Bonus_Nums.color.b, 0f);
            myItemBase._Bonus_Plus.color = new Color(myItemBase._Bonus_Plus.color.r, myItemBase._Bonus_Plus.color.g, myItemBase._Bonus_Plus.color.b, 0f);
        }
        else
        {            
            myItemBase._Bonus_BG.color = new Color(myItemBase._Bonus_BG.color.r, myItemBase._Bonus_BG.color.g, myItemBase._Bonus_BG.color.b, 1f);
            myItemBase._Bonus_Label.color = new Color(myItemBase._Bonus_Label.color.r, myItemBase._Bonus_Label.color.g, myItemBase._Bonus_Label.color.b, 1f);
            myItemBase._Bonus_Nums.color = new Color(myItemBase._Bonus_Nums.color.r, myItemBase._Bonus_Nums.color.g, myItemBase._Bonus_Nums.color.b, 1f);
            myItemBase._Bonus_Plus.color = new Color(myItemBase._Bonus_Plus.color.r, myItemBase._Bonus_Plus.color.g, myItemBase._Bonus_Plus.color.b, 1f);
        }
    }
    public void LockShow(bool _switch)
    {
        if (_switch)
        {
            LockBase.color = new Color(LockBase.color.r, LockBase.color.g, LockBase.color.b, 1f);
        }
        else
        {
            LockBase.color = new Color(LockBase.color.r, LockBase.color.g, LockBase.color.b, 0f);
        }
    }
    /// <summary>
    /// Caps the value at 999 before formatting, so 1500 shows as 999%.
    /// </summary>
    public void Update_Numbers(int _nums)
    {
        if (_nums > 999) _nums = 999;
        myItemBase._Bonus_Nums.text = _nums + "%";
    }

    /// <summary>
    /// Gives the locked look. The background uses the not-have sprite; the name, name background
    /// and texture drop to 30% alpha; the lock shows; state and bonus hide; the blank overlay
    /// becomes opaque. Update_InitPos restores full alpha and hides the lock, but leaves the
    /// background sprite as set here.
    /// </summary>
    public void Update_ItemLock()
    {
        Update_Bg(false);
        myItemBase._Item_Name.color = new Color(1f, 1f, 1f, 0.3f);
        myItemBase._Item_Name_BG.color = new Color(1f, 1f, 1f, 0.3f);        
        myItemBase._Item_Texture.color = new Color(1f, 1f, 1f, 0.3f);
        LockShow(true);
        ItemStateShow(false);
        BonusShow(false);
        BlankBase.color = new Color(BlankBase.color.r, BlankBase.color.g, BlankBase.color.b, 1f);
    }
    public void Update_Bg(bool _have)
    {
        if (_have)
        {
            myItemBase._BackGround.spriteName = "store_list_have";
        }
        else
        {
            myItemBase._BackGround.spriteName = "store_list_nothave";
        }
        
    }

    /// <summary>
    /// Gives the empty look. The name, name background and texture become fully transparent; lock,
    /// state and bonus hide; the blank overlay stays opaque.
    /// </summary>
    public void Update_Blank()
    {
        if (!LockTrans)
        {
            Init();
        }
        LockShow(false);
        ItemStateShow(false);
        BonusShow(false);
        BlankBase.color = new Color(BlankBase.color.r, BlankBase.color.g, BlankBase.color.b, 1f);        
        myItemBase._Item_Name.color = new Color(1f, 1f, 1f, 0f);
        myItemBase._Item_Name_BG.color = new Color(1f, 1f, 1f, 0f);        
        myItemBase._Item_Texture.color = new Color(1f, 1f, 1f, 0f);
        
    }

    /// <summary>
    /// Undoes Update_ItemLock and Update_Blank. It sets full alpha, shows state and bonus, hides
    /// the lock, and resets the texture's y to 0 while keeping x and z.
    /// </summary>
    public void Update_InitPos()
    {
        if (!LockTrans)
        {
            Init();
        }
        
        myItemBase._Item_Name.color = new Color(1f, 1f, 1f, 1f);
        myItemBase._Item_Name_BG.color = new Color(1f, 1f, 1f, 1f);        
        myItemBase._Item_Texture.color = new Color(1f, 1f, 1f, 1f);
        ItemStateShow(true);
        BonusShow(true);
        BlankBase.color = new Color(BlankBase.color.r, BlankBase.color.g, BlankBase.color.b, 1f);
        myItemTransform._Item_Texture.localPosition = new Vector3(myItemTransform._Item_Texture.localPosition.x, 0f, myItemTransform._Item_Texture.localPosition.z);
        LockShow(false);
    }

    /// <summary>
    /// The sprite name is set first because the scale comes from that sprite's inner rectangle in
    /// the current atlas. For example, a 200 × 100 inner rectangle gives scale 60 × 30 for catalog
    /// 1, about 93.8 × 46.9 for catalog 2, and 40 × 20 for catalog 3. Other catalogs keep the old
    /// scale.
    /// </summary>
    public void Update_ItemTexture(string _TextName,int _catalogIndex)
    {
        myItemBase._Item_Texture.spriteName = _TextName;
        switch (_catalogIndex)
        {
            case 1:
                myItemTransform._Item_Texture.localScale = new Vector3(myItemBase._Item_Texture.GetAtlasSprite().inner.width * 0.3f, myItemBase._Item_Texture.GetAtlasSprite().inner.height * 0.3f, 1f);
            break;

            case 2:
                myItemTransform._Item_Texture.localScale = new Vector3(myItemBase._Item_Texture.GetAtlasSprite().inner.width/2.133f, myItemBase._Item_Texture.GetAtlasSprite().inner.height / 2.133f, 1f);
            break;

            case 3:
                myItemTransform._Item_Texture.localScale = new Vector3(myItemBase._Item_Texture.GetAtlasSprite().inner.width * 0.2f, myItemBase._Item_Texture.GetAtlasSprite().inner.height * 0.2f, 1f);
            break;
        }
        
    }

    /// <summary>
    /// Shows the raw key unless it is one of six known keys, which get fixed English labels. For
    /// example, Auto_Reload shows AUTO RELOAD.
    /// </summary>
    public void Update_ItemName(string _ITemName)
    {
        myItemBase._Item_Name.text = _ITemName;
        switch(_ITemName)
        {
            case "Increase_HP":
                myItemBase._Item_Name.text = "HEALTH  +";
                break;

            case "Increase_Attack":
                myItemBase._Item_Name.text = "DAMAGE  +";
                break;

            

            case "Auto_Reload":
                myItemBase._Item_Name.text = "AUTO RELOAD";
                break;

            case "Infinit_Bullet":
                myItemBase._Item_Name.text = "INFINIT CLIP";
                break;

            case "Increase_Headshot_Damage":
                myItemBase._Item_Name.text = "HEADSHOT  +";
                break;

            case "Increase_Critical_Percent":
                myItemBase._Item_Name.text = "CRITICAL  +";
                break;
        }

        
    }
   
}
