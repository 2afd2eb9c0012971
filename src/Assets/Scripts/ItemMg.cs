/*
 * Manages a scrolling list built from a pool of 30 item slots. Start finds the content panels and
 * the XMLLoad data holder, creates the pool under the Grid, and then picks the first list from the
 * saved "SubIndex". Update_ItemName swaps ItemName to one of the loader's name arrays, sets the
 * atlas on every slot, moves the drag list, shows the first entry on the matching panel, and
 * clears flag. On the next frame, Update sees flag is false and runs Init_ItemState once. That
 * call fills the slots, with three blank padding slots at each end, and sets each entry's state
 * from saved data. Update_BodyItem later sends a chosen name index to the active panel.
 */
using UnityEngine;

public class ItemMg : MonoBehaviour
{
    public Transform sources_Item;
    public Transform[] ItemTrans;
    public Transform GirdTrans;
    public DragItemLayout[] ItemBase;
    public int ItemNum;
    public DragContor DragContorBase;
    public GameObject _Drag;
    public GameObject _Grid;
    public Guns_ContentMG GunsContentMG;
    public PerkItems_ContentMG PerkContentMG;
    public UseItems_ContentMG UseContentMG;
    public FundShop_ContentMG FundContentMG;
    public GoldShop_ContentMG GoldContentMG;
    public string[] szTempName;
    public string[] szTempBG;
    public string[] szTempTex;
    public string[] szTempState;
    /// <summary>
    /// Slot index of the first real item; Update_ItemName sets it to 3, after the three blank
    /// leading slots.
    /// </summary>
    public int StartNum;
    /// <summary>
    /// Number of names shown: fixed at 10 for gun lists, and the whole name array length for the
    /// other lists.
    /// </summary>
    public int ActiveItemNum;
    /// <summary>
    /// ItemName.Length plus six, which counts the three padding slots at each end.
    /// </summary>
    public int LastNum;
    /// <summary>
    /// False requests a single rebuild through Init_ItemState on the next Update.
    /// </summary>
    public bool flag;
    public string[] ItemName;
    public int CatalogIndex;
    public int SubCatalogIndex;
    /// <summary>
    /// Slot index (name index + 3) of the item saved in "Slot01_Item"; Slot02Index does the same
    /// for "Slot02_Item", and Slot03Index is only reset to zero.
    /// </summary>
    public int Slot01Index;
    public int Slot02Index;
    public int Slot03Index;
    /// <summary>
    /// Set per slot: true when a level-0 gun's medal requirement is met, false when it is locked.
    /// </summary>
    public bool[] TempMdealCheck;
    public XMLLoad XMLLoadMg;
    /// <summary>
    /// When true, Start skips looking up the four non-gun panels, so only catalog 1 has a panel to
    /// update.
    /// </summary>
    public bool LiteVersion;

    /// <summary>
    /// Sends an atlas index to every pooled slot. Update_ItemName maps the lists to indices 1-4 for
    /// the gun subcategories, 5 for use, 6 for perk, 7 for fund and 8 for gold.
    /// </summary>
    public void Update_SubCatalog(int _subIndex)
    {
        for (int i = 0; i < ItemTrans.Length; i++)
        {
            ItemBase[i].Update_Altas(_subIndex);
        }
    }

    /// <summary>
    /// Returns with nothing changed if the loader is missing. A pair that matches no branch keeps
    /// the current ItemName but still stores the indices and recomputes StartNum and LastNum from
    /// that array. Every matched branch reads ItemName[0], so the chosen array must not be empty.
    /// </summary>
    public void Update_ItemName(int catalog, int subcatalog)
    {
        if (!XMLLoadMg)
            return;

        CatalogIndex = catalog;
        SubCatalogIndex = subcatalog;
        switch (catalog)
        {
            case 1:
                if (subcatalog == 1)
                {
                    ItemName = XMLLoadMg.HandGunName;
                    // Gun lists always show 10 entries whatever the array length, so each gun name
                    // array needs at least 10 names for Init_ItemState.
                    ActiveItemNum = 10;
                    Update_SubCatalog(1);
                    // Update_ListPosition receives the index of the last active item, for example
                    // 9 when 10 items are shown.
                    DragContorBase.Update_ListPosition(ActiveItemNum - 1);
                    GunsContentMG.Update_GunsItem(ItemName[0], SubCatalogIndex);
                    // Clearing flag defers the slot rebuild to the next frame's Update.
                    flag = false;
                }
                else if (subcatalog == 2)
                {
                    ItemName = XMLLoadMg.AutoMaticName;
                    ActiveItemNum = 10;
                    Update_SubCatalog(2);
                    DragContorBase.Update_ListPosition(ActiveItemNum - 1);
                    GunsContentMG.Update_GunsItem(ItemName[0], SubCatalogIndex);
                    flag = false;
                }
                else if (subcatalog == 3)
                {
                    ItemName = XMLLoadMg.ShotGunName;
                    ActiveItemNum = 10;
                    Update_SubCatalog(3);
                    DragContorBase.Update_ListPosition(ActiveItemNum - 1);
                    GunsContentMG.Update_GunsItem(ItemName[0], SubCatalogIndex);
                    flag = false;
                }
                else if (subcatalog == 4)
                {
                    ItemName = XMLLoadMg.SniperiFileName;
                    this.Update_SubCatalog(4);
                    ActiveItemNum = 10;
                    DragContorBase.Update_ListPosition(ActiveItemNum - 1);
                    GunsContentMG.Update_GunsItem(ItemName[0], SubCatalogIndex);
                    flag = false;
                }
                break;
            case 2:
                if (subcatalog == 1)
                {
                    ItemName = XMLLoadMg.UseName;
                    // Non-gun lists show every name in their array.
                    ActiveItemNum = ItemName.Length;
                    Update_SubCatalog(5);
                    DragContorBase.Update_ListPosition(ActiveItemNum - 1);
                    UseContentMG.Update_UseItem(ItemName[0], SubCatalogIndex);
                    flag = false;
                }
                else if (subcatalog == 2)
                {
                    ItemName = XMLLoadMg.PerkName;
                    ActiveItemNum = ItemName.Length;
                    Update_SubCatalog(6);
                    DragContorBase.Update_ListPosition(ActiveItemNum - 1);
                    PerkContentMG.Update_PerkItem(ItemName[0], SubCatalogIndex);
                    flag = false;
                }
                break;
            case 3:
                if (subcatalog == 1)
                {
                    ItemName = XMLLoadMg.FundName;
                    ActiveItemNum = ItemName.Length;
                    Update_SubCatalog(7);
                    DragContorBase.Update_ListPosition(ActiveItemNum - 1);
                    FundContentMG.Update_FundItem(ItemName[0], SubCatalogIndex);
                    flag = false;
                }
                else if (subcatalog == 2)
                {
                    ItemName = XMLLoadMg.GoldName;
                    ActiveItemNum = ItemName.Length;
                    Update_SubCatalog(8);
                    DragContorBase.Update_ListPosition(ActiveItemNum - 1);
                    GoldContentMG.Update_GoldItem(ItemName[0], SubCatalogIndex);
                    flag = false;
                }
                break;
        }
        StartNum = 3;
        // Example: 10 names give LastNum = 10 + 3 + 3 = 16. This uses the array length, not
        // ActiveItemNum.
        LastNum = ItemName.Length + 3 + 3;
    }

    void Start()
    {
        // This array is replaced by a 10-element one a few lines below.
        szTempName = new string[9];
        GirdTrans = transform.Find("_Drag").Find("Grid");
        // The panels and XMLLoadMg must be found before Create_DragItem and Update_ItemName run,
        // because both use them.
        GunsContentMG = GameObject.Find("#Content_GUNS").GetComponent("Guns_ContentMG") as Guns_ContentMG;
        if (LiteVersion == false)
        {
            PerkContentMG = GameObject.Find("#Content_ITEMS_PERK").GetComponent("PerkItems_ContentMG") as PerkItems_ContentMG;
            UseContentMG = GameObject.Find("#Content_ITEMS_USE").GetComponent("UseItems_ContentMG") as UseItems_ContentMG;
            FundContentMG = GameObject.Find("#Content_PREMIUMSHOP_DA-FUND").GetComponent("FundShop_ContentMG") as FundShop_ContentMG;
            GoldContentMG = GameObject.Find("#Content_PREMIUMSHOP_GLOD").GetComponent("GoldShop_ContentMG") as GoldShop_ContentMG;
        }
        szTempName = new string[10];
        szTempBG = new string[10];
        szTempTex = new string[10];
        szTempState = new string[10];
        XMLLoadMg = GameObject.Find("03 SUB_Catalog").GetComponent("XMLLoad") as XMLLoad;
        this.Create_DragItem();
        // PlayerPrefs returns 0 for a missing key. Both 0 and values above 4 fall back to the
        // first gun list, while 1-4 select that gun subcategory.
        int SubIndex = PlayerPrefs.GetInt("SubIndex");
        if (SubIndex == 0 || SubIndex > 4)
        {
            Update_ItemName(1, 1);
        }
        else
        {
            Update_ItemName(1, SubIndex);
        }
    }

    /// <summary>
    /// Creates 30 slots whether or not they are needed, and Init_ItemState later deactivates the
    /// unused ones. Because Start calls this before Update_ItemName, each slot receives the
    /// StartNum and LastNum values in place at that time.
    /// </summary>
    public void Create_DragItem()
    {
        ItemNum = 30;
        ItemTrans = new Transform[ItemNum];
        ItemBase = new DragItemLayout[ItemNum];
        TempMdealCheck = new bool[ItemNum];
        for (int i = 0; i < ItemTrans.Length; i++)
        {
            ItemTrans[i] = Instantiate(sources_Item, new Vector3(0, 0, 0), Quaternion.identity) as Transform;
            ItemTrans[i].parent = GirdTrans;
            // Setting parent keeps the world transform, so scale and local position are reset so
            // each slot sits at the grid origin.
            ItemTrans[i].localScale = new Vector3(1, 1, 1);
            ItemTrans[i].localPosition = new Vector3(0, 0, 0);
            ItemBase[i] = ItemTrans[i].GetComponent("DragItemLayout") as DragItemLayout;
            ItemBase[i].StartNum = StartNum;
            ItemBase[i].LastNum = LastNum;
            // Zero-pads the first nine names so they read "Item01" to "Item09", and from i = 9 the
            // names read "Item10" to "Item30".
            if (i < 9)
            {
                ItemTrans[i].name = "Item0" + (i + 1).ToString();
            }
            else
            {
                ItemTrans[i].name = "Item" + (i + 1).ToString();
            }
        }

        // Uses the legacy active property to switch on the drag and grid objects once the pool
        // exists.
        _Drag.active = true;
        _Grid.active = true;
    }

    /// <summary>
    /// _index is an index into ItemName, not a slot index. All four gun subcategories share the
    /// guns panel.
    /// </summary>
    public void Update_BodyItem(int _index)
    {
        switch (CatalogIndex)
        {
            case 1:
                GunsContentMG.Update_GunsItem(ItemName[_index], SubCatalogIndex);
                break;
            case 2:
                if (SubCatalogIndex == 1)
                {
                    UseContentMG.Update_UseItem(ItemName[_index], SubCatalogIndex);
                }
                else if (SubCatalogIndex == 2)
                {
                    PerkContentMG.Update_PerkItem(ItemName[_index], SubCatalogIndex);
                }
                break;
            case 3:
                if (SubCatalogIndex == 1)
                {
                    FundContentMG.Update_FundItem(ItemName[_index], SubCatalogIndex);
                }
                else if (SubCatalogIndex == 2)
                {
                    GoldContentMG.Update_GoldItem(ItemName[_index], SubCatalogIndex);
                }
                break;
        }
    }

    /// <summary>
    /// Lays out ActiveItemNum + 6 slots. Example with 10 items: slots 0-2 and 13-15 (i &gt; 12)
    /// become blank, slots 3-12 get names 0-9, and slots 16-29 are deactivated. This needs
    /// ActiveItemNum + 6 to be at most 30 and ItemName to hold at least ActiveItemNum names. The
    /// upper bound uses ActiveItemNum + 2, which matches the last real slot only while StartNum is
    /// 3.
    /// </summary>
    public void Init_ItemState()
    {
        int nameIndex = 0;
        Slot01Index = 0;
        Slot02Index = 0;
        Slot03Index = 0;
        for (int i = 0; i < (ActiveItemNum + 6); i++)
        {
            if (i < StartNum || i > (ActiveItemNum + 2))
            {
                ItemBase[i].Update_Blank();
          
                ItemBase[i].Update_Bg(false);
                ItemTrans[i].gameObject.SetActiveRecursively(true);
                continue;
            }

            
            ItemBase[i].Update_InitPos();
            ItemTrans[i].gameObject.SetActiveRecursively(true);
            ItemBase[i].Update_ItemTexture(ItemName[nameIndex], CatalogIndex);
            ItemBase[i].Update_Bg(true);
            ItemBase[i].Update_ItemName(ItemName[nameIndex]);
            // Runs before nameIndex++, so the state lookup uses the same name as the texture and
            // label.
            Update_ItemState(i, nameIndex);
            nameIndex++;
        }

        for (int i = (ActiveItemNum + 6); i < ItemTrans.Length; i++)
        {
            ItemTrans[i].gameObject.SetActiveRecursively(false);
        }
        // The drag controller is reset only after every slot has been arranged and activated or
        // deactivated.
        DragContorBase.Init_Pos();
    }

    /// <summary>
    /// Sets one slot's badge and background from saved data. _index is the slot index and
    /// _nameIndex indexes ItemName.
    /// </summary>
    public void Update_ItemState(int _index, int _nameIndex)
    {
        switch (CatalogIndex)
        {
            case 1:
                ItemBase[_index].BonusShow(false);
                // Saved slot 1 is checked first, so a name saved in both equip slots shows state
                // 1.
                if (EasySave.loadString("Slot01_Item") == ItemName[_nameIndex])
                {
                    ItemBase[_index].Update_ItemState(1);
                    // Adding 3 turns the name index into the slot index, matching the three
                    // leading blank slots.
                    Slot01Index = _nameIndex + 3;
                }
                else if (EasySave.loadString("Slot02_Item") == ItemName[_nameIndex])
                {
                    ItemBase[_index].Update_ItemState(2);
                    Slot02Index = _nameIndex + 3;
                }
                else if (EasySave.loadInt(ItemName[_nameIndex] + "_LV") == 0)
                {
                    // The saved level is 0 here, so this looks up the level-1 row, keyed as name +
                    // "_1".
                    CGun TempMData = XMLLoadMg.GunsDatas[ItemName[_nameIndex] + "_" + (EasySave.loadInt(ItemName[_nameIndex] + "_LV") + 1)];
                    TempMdealCheck[_index] = true;
                    // If the required medal count is above the saved "Medal" value, the slot is
                    // locked and its background is turned off.
                    if (TempMData.m_Medal > EasySave.loadInt("Medal"))
                    {
                        ItemBase[_index].Update_ItemLock();
                        TempMdealCheck[_index] = false;
                        ItemBase[_index].Update_Bg(false);
                    }
                    else {
                        switch (TempMData.m_Currency)
                        {
                            case CGun.Currency.cash:
                                ItemBase[_index].Update_ItemState(5);
                                ItemBase[_index].Update_Bg(false);
                                break;
                            case CGun.Currency.gold:
                                ItemBase[_index].Update_ItemState(4);
                                ItemBase[_index].Update_Bg(false);
                                break;
                            
                            default:
                                break;
                        }
                        // Runs after the currency switch, so an unlocked level-0 gun always ends
                        // with its background on.
                        ItemBase[_index].Update_Bg(true);
                    }
                }
                else
                {
                    // Guns with a saved level above zero get state 6 and no background.
                    ItemBase[_index].Update_ItemState(6);
                    ItemBase[_index].Update_Bg(false);
                }
                break;
            case 2:
                ItemBase[_index].BonusShow(false);
                CItems TempUseData;
                // These two names read their "_10" data row, and every other use or perk item
                // reads its "_1" row. Either key must exist in ItemsDatas.
                if ("Basic_Graned" == ItemName[_nameIndex] || "Ultra_Graned" == ItemName[_nameIndex])
                {
                    TempUseData = XMLLoadMg.ItemsDatas[ItemName[_nameIndex] + "_" + 10];
                }
                else
                {
                    TempUseData = XMLLoadMg.ItemsDatas[ItemName[_nameIndex] + "_" + 1];
                }
                // Items only get a currency badge. Nothing is locked and the background is left as
                // Init_ItemState set it.
                switch (TempUseData.m_Currency)
                {
                    case CItems.Currency.cash:
                        ItemBase[_index].Update_ItemState(5);
                        break;
                    case CItems.Currency.gold:
                        ItemBase[_index].Update_ItemState(4);
                        break;
                    default:
                        break;
                }
                break;
            case 3:
                // Premium data is keyed by the bare name. The slot shows a bonus number taken from
                // m_Diameter and always gets state 6.
                CPremium TempPrData = XMLLoadMg.PremiumDatas[ItemName[_nameIndex]];
                ItemBase[_index].BonusShow(true);
                ItemBase[_index].Update_Numbers(TempPrData.m_Diameter);
                ItemBase[_index].Update_ItemState(6);
                break;
        }
    }

    /// <summary>
    /// Keeps the rebuild one frame behind Update_ItemName, and runs it once for each time flag is
    /// cleared.
    /// </summary>
    void Update()
    {
        if (flag == false)
        {
            flag = true;
            this.Init_ItemState();
        }
    }
}
