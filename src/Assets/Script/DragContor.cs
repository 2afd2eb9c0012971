/*
 * Keeps a scrolling store list snapped to one row and highlights that row. Start finds 19 row
 * backgrounds under Grid. Update_ListPosition sets the upper limit for the spring target. Init_Pos
 * and Init_SetPos, a touch release through Press, or SubMenuCheck set from outside move or recheck
 * the SpringPanel target. On each frame with SubMenuCheck set, Update clamps the target y between
 * 19 and LastPoint, and SubMenu_Update repaints every row from saved item data through
 * Update_ItemState and then marks, enlarges and reports the row whose y window holds the target.
 * The item logic addresses rows from index 3 upward, with list item i at row i + 3.
 */
using UnityEngine;

public class DragContor : MonoBehaviour {

    /// <summary>
    /// Cleared once FixedUpdate finds a SpringPanel.
    /// </summary>
    public bool flag = false;
    /// <summary>
    /// Request flag. While it is true, Update clamps the spring target and runs SubMenu_Update,
    /// which clears it again. It is set by Press, by DragTouchCheck on release, and by the first
    /// Update after Start.
    /// </summary>
    public bool SubMenuCheck = false;
    public float TempY = 0;

    /// <summary>
    /// Row background sprites, index-aligned with ItemTrans. Both hold 19 entries from Start, so
    /// every row index used below must stay within 0 to 18.
    /// </summary>
    public UISlicedSprite[] UISlicedSpriteBase;
    public Transform[] ItemTrans;
    public Transform TempTrans;
    /// <summary>
    /// Row index that is currently enlarged as selected, or -1 when there is none. SubMenu_Update
    /// shrinks this row back before it moves the mark.
    /// </summary>
    public int TempIndex = 0;
    public Transform myTransfom;
    public float beforePosY = 0.0f;
    public UIDraggablePanel DragMg = null;
    public Transform SelectBoxTrans;
    public UISprite SelectBoxBase;
    /// <summary>
    /// Upper bound for the spring target y, computed as position * 39 + 19 by Update_ListPosition.
    /// It is 0 until that method is called.
    /// </summary>
    public float LastPoint;
    public ItemMg ItemMgBase;
    public string beforeSpriteName = string.Empty;
    /// <summary>
    /// Number of entries that Update_ItemState walks for catalog 1: twice the saved GunsMaxItem
    /// value. With 19-row arrays and the +3 offset, it must not exceed 16.
    /// </summary>
    public int GunItemMax;
    public SpringPanel SpringMg;
    /// <summary>
    /// Set at the end of Start so that the first Update raises SubMenuCheck once, after all
    /// references have been found.
    /// </summary>
    public bool startFlag = false;
    /// <summary>
    /// Makes the first Init_Pos call restore the saved position, and every later call reset to the
    /// first row.
    /// </summary>
    public bool InitSetFlag = false;

    // Use this for initialization
    void Start () {
        DragMg = (UIDraggablePanel)GetComponent("UIDraggablePanel");
        // The list manager must sit on an object named #ListMenu. Its CatalogIndex, ItemName and
        // slot indices drive Update_ItemState.
        ItemMgBase = (ItemMg)GameObject.Find("#ListMenu").GetComponent("ItemMg");
        myTransfom = transform;
        beforePosY = myTransfom.position.y;
        // Fixed at 19 rows: the children Item01 to Item19 of Grid, each contributing its
        // _Background child.
        UISlicedSpriteBase = new UISlicedSprite[19];
        ItemTrans = new Transform[19];
        beforeSpriteName = string.Empty;
        TempTrans = transform.Find("Grid");
        for(int i = 0 ; i < ItemTrans.Length ; i++)
        {
            // Names are two-digit. For example, i = 8 gives Item09 and i = 9 gives Item10, so
            // indices below 9 need the leading zero.
            if (i < 9)
            {
                ItemTrans[i] = TempTrans.Find("Item0" + (i + 1)).Find("_Background");
                UISlicedSpriteBase[i] = (UISlicedSprite)ItemTrans[i].GetComponent("UISlicedSprite");
            }
            else
            {
                ItemTrans[i] = TempTrans.Find("Item"+ (i + 1)).Find("_Background");
                UISlicedSpriteBase[i] = (UISlicedSprite)ItemTrans[i].GetComponent("UISlicedSprite");
            }
        }
        // May be null here. FixedUpdate keeps retrying the lookup until a SpringPanel appears on
        // this object.
        SpringMg = (SpringPanel)GetComponent("SpringPanel");
        GunItemMax = EasySave.loadInt("GunsMaxItem") * 2;
        startFlag = true;
	}

    void FixedUpdate()
    {
        // Retried on every physics step while missing. Once it is found, later steps do nothing.
        if(!SpringMg)
        {
            SpringMg = (SpringPanel)GetComponent("SpringPanel");
            if(SpringMg)
            {
                flag = false;
            }            
        }
    }

    /// <summary>
    /// Only a release (pressed false) while the spring is idle (disabled) requests a refresh. A
    /// release during a spring movement is ignored.
    /// </summary>
    public void Press(bool pressed)
    {
        if (!pressed)
        {
            if (SpringMg)
            {
                if (!SpringMg.enabled)
                {
                    SubMenuCheck = true;
                }
            }
        }
    }

	// Update is called once per frame
	void Update () {
        // One-shot: forces a refresh on the first frame so that a row is selected without any
        // touch.
        if (startFlag)
        {
            startFlag = false;
            SubMenuCheck = true;            
        }

        if (SubMenuCheck)
        {
            if (SpringMg)
            {

                // Keeps the target within [19, LastPoint] and re-enables the spring to move there.
                // For example, with LastPoint 292 a target of 310 becomes 292 and a target of 5
                // becomes 19.
                if (SpringMg.target.y > LastPoint)
                {
                    SpringMg.target = new Vector3(SpringMg.target.x, LastPoint, SpringMg.target.z);
                    SpringMg.enabled = true;                    
                }
                else if (SpringMg.target.y < 19.0f)
                {
                    SpringMg.target = new Vector3(SpringMg.target.x, 19.0f, SpringMg.target.z);
                    SpringMg.enabled = true;
                }
            }
            

            // Runs once per request, because SubMenu_Update clears SubMenuCheck on every path.
            SubMenu_Update();
        }

    }

    public void Init_Pos()
    {
        if (!InitSetFlag)
        {
            InitSetFlag = true;
            // The saved value is a row index (item index + 3). Values below 3 mean no item row, so
            // no row counts as enlarged (-1) and the target is left where it is.
            TempIndex = PlayerPrefs.GetInt("DragItemIndex");
            if (TempIndex < 3)
            {
                TempIndex = -1;
            }
            else
            {
                // For example, a saved 5 calls Init_SetPos(2). The target y becomes 2 * 39 + 19 =
                // 97, which falls in row 2's window [96, 97] and selects row 5. TempIndex already
                // equals 5, so no other row is shrunk.
                Init_SetPos(TempIndex - 3);
            }

        }
        else
        {
            // Later calls jump back to the first row (y 19) and refresh immediately. SpringMg must
            // already be found at this point.
            SpringMg.target = new Vector3(SpringMg.target.x, 19.0f, SpringMg.target.z);
            SpringMg.enabled = true;
            SubMenu_Update();
        }
    }

    public void Init_SetPos(int _Pos)
    {
        // Negative positions clamp to position 0, which is target y 19.
        if (_Pos < 0)
        {
            _Pos = 0;
        }
        
        // Item position n maps to target y = n * 39 + 19, the top of that row's selection window.
        float t_nums = _Pos * 39.0f + 19.0f;
        SpringMg.target=new Vector3(SpringMg.target.x, t_nums, SpringMg.target.z);
        SpringMg.enabled = true;
        SubMenu_Update();
    }

    public void Update_ListPosition(float _lastPoint)
    {
        // Converts a position to the same y scale as Init_SetPos. For example, 7 gives 292, which
        // Update then uses as the largest allowed target.
        LastPoint = _lastPoint * 39.0f + 19.0f;
    }

    /// <summary>
    /// Called by DragTouchCheck on a press. It has no effect.
    /// </summary>
    public void OnClick()
    {
    }

    /// <summary>
    /// Repaints every list row's background and slot mark from saved data for the current catalog,
    /// then reapplies the selection sprite that the catalog pass overwrote. List entry i always
    /// drives row i + 3, both in these sprites and in ItemMgBase.ItemBase.
    /// </summary>
    public void Update_ItemState()
    {
        if(ItemMgBase.CatalogIndex == 1)
        {
            // Walks GunItemMax entries rather than ItemName.Length, so ItemName must hold at least
            // that many.
            for (int i = 0; i < GunItemMax; i++)
            {
                // At level 0 the background depends on TempMdealCheck for that row, and no slot
                // mark changes.
                if (EasySave.loadInt(ItemMgBase.ItemName[i] + "_LV") == 0)
                {
                    if (!ItemMgBase.TempMdealCheck[i + 3])
                    {
                        UISlicedSpriteBase[i + 3].spriteName = "store_list_nothave";
                    }
                    else
                    {
                        UISlicedSpriteBase[i + 3].spriteName = "store_list_have";
                    }

                    
                    
                }
                else
                {
                    UISlicedSpriteBase[i + 3].spriteName = "store_list_have";
                    // If the item is equipped in slot 1 and another row held that slot, that row
                    // gets state 6 and the index moves here; then this row gets state 1. Slot 1 is
                    // checked before slot 2, so a name saved in both slots shows only as slot 1.
                    if(EasySave.loadString("Slot01_Item") == ItemMgBase.ItemName[i])
                    {
                        if (ItemMgBase.Slot01Index != i + 3)
                        {
                            ItemMgBase.ItemBase[ItemMgBase.Slot01Index].Update_ItemState(6);
                            ItemMgBase.Slot01Index = i + 3;
                        }
                            
                        ItemMgBase.ItemBase[i + 3].Update_ItemState(1);
                    }
                    else if (EasySave.loadString("Slot02_Item") == ItemMgBase.ItemName[i])
                    {
                        if(ItemMgBase.Slot02Index != i + 3)
                        {
                            ItemMgBase.ItemBase[ItemMgBase.Slot02Index].Update_ItemState(6);
                            ItemMgBase.Slot02Index = i + 3;
                        }
                            
                        ItemMgBase.ItemBase[i + 3].Update_ItemState(2);
                    }
                    else
                    {
                        ItemMgBase.ItemBase[i + 3].Update_ItemState(6);
                    }
                }
            }
        }
        else if(ItemMgBase.CatalogIndex == 2)
        {
            switch(ItemMgBase.SubCatalogIndex)
            {
                case 1:
                    // This sub-catalog compares each name against UseSlot_Item and reuses
                    // Slot01Index and state 1. A saved _Num of -1 sets only the background.
                    for (int i = 0; i < ItemMgBase.ItemName.Length; i++)
                    {
                        if (EasySave.loadInt(ItemMgBase.ItemName[i] + "_Num") == -1)
                        {
                            UISlicedSpriteBase[i + 3].spriteName = "store_list_have";
                        }
                        else
                        {
                            UISlicedSpriteBase[i + 3].spriteName = "store_list_have";
                            if (EasySave.loadString("UseSlot_Item") == ItemMgBase.ItemName[i])
                            {
                                if (ItemMgBase.Slot01Index != i + 3)
                                {
                                        ItemMgBase.ItemBase[ItemMgBase.Slot01Index].Update_ItemState(6);
                                        ItemMgBase.Slot01Index = i + 3;
                                    
                                }
                                    
                                ItemMgBase.ItemBase[i + 3].Update_ItemState(1);
                            }
                            else
                            {
                                ItemMgBase.ItemBase[i + 3].Update_ItemState(6);
                            }
                        }
                    }
                break;
                case 2:
                    for (int i = 0; i < ItemMgBase.ItemName.Length; i++)
                    {
                        if (EasySave.loadInt(ItemMgBase.ItemName[i] + "_LV") == 0)
                        {
                            UISlicedSpriteBase[i + 3].spriteName = "store_list_have";
                        }
                        else
                        {
                            UISlicedSpriteBase[i + 3].spriteName = "store_list_have";
                            // Three perk slots are checked in the order 1, 2, 3, giving states 1,
                            // 2 and 3. The first match wins.
                            if (EasySave.loadString("PerkSlot01_Item") == ItemMgBase.ItemName[i])
                            {
                                if (ItemMgBase.Slot01Index != i + 3)
                                {
                                    ItemMgBase.ItemBase[ItemMgBase.Slot01Index].Update_ItemState(6);
                                    ItemMgBase.Slot01Index = i + 3;
                                    
                                }
                                    
                                ItemMgBase.ItemBase[i + 3].Update_ItemState(1);
                            }
                            else if (EasySave.loadString("PerkSlot02_Item") == ItemMgBase.ItemName[i])
                            {
                                if (ItemMgBase.Slot02Index != i + 3)
                                {
                                    ItemMgBase.ItemBase[ItemMgBase.Slot02Index].Update_ItemState(6);
                                    ItemMgBase.Slot02Index = i + 3;
                                    
                                }
                                    
                                ItemMgBase.ItemBase[i + 3].Update_ItemState(2);
                            }
                            else if (EasySave.loadString("PerkSlot03_Item") == ItemMgBase.ItemName[i])
                            {
                                if (ItemMgBase.Slot03Index != i + 3)
                                {
                                    ItemMgBase.ItemBase[ItemMgBase.Slot03Index].Update_ItemState(6);
                                    ItemMgBase.Slot03Index = i + 3;
                                    
                                }
                                    
                                ItemMgBase.ItemBase[i + 3].Update_ItemState(3);
                            }
                            else
                            {
                                ItemMgBase.ItemBase[i + 3].Update_ItemState(6);
                            }
                        }
                    }
                break;
            }
        }
        else if(ItemMgBase.CatalogIndex == 3)
        {
            // Catalog 3 has no slots: every row gets the have background and state 6.
            for (int i = 0; i < ItemMgBase.ItemName.Length; i++)
            {
                UISlicedSpriteBase[i + 3].spriteName = "store_list_have";
                ItemMgBase.ItemBase[i + 3].Update_ItemState(6);
            }
        }

        // Same window test as in SubMenu_Update: a rounded y in [19 + 39i - 1, 19 + 39i] marks row
        // i + 3. A y between windows, such as 60, marks nothing. Only rows 3 to 14 can be marked.
        float t_y = Mathf.Round(SpringMg.target.y);
        float t_standByY = 19.0f;
        float t_gopY = 39.0f;
        float temary = 0;
        for (int i = 0; i < 12; i++)
        {

            if (t_y <= t_standByY + (t_gopY*i) && t_y >= t_standByY - 1.0f + (t_gopY * i))
            {
                UISlicedSpriteBase[i+3].spriteName = "store_list_select";
                break;
            }
            
        }
    }

    /// <summary>
    /// Recomputes the selected row from the rounded spring target. It repaints all rows through
    /// Update_ItemState, then takes the first row whose window holds y. For that row it applies the
    /// select sprite, enlarges the row, makes SelectBoxBase opaque and tells ItemMgBase the item
    /// index (i, not i + 3). It also shrinks the previously enlarged row and records the new one.
    /// SubMenuCheck is cleared whichever way the method ends.
    /// </summary>
    public void SubMenu_Update()
    {
        float t_y = Mathf.Round(SpringMg.target.y);
        float t_standByY = 19.0f;
        float t_gopY = 39.0f;        
        float temary = 0;
        // Stays true only if no window matched, which triggers the clamp-and-retry pass below.
        bool SpriteCheck = true;

        Update_ItemState();

        for (int i = 0; i < 12; i++)
        {

            if (t_y <= t_standByY + (t_gopY * i) && t_y >= t_standByY - 1.0f + (t_gopY * i))
            {
                UISlicedSpriteBase[i+3].spriteName = "store_list_select";

                //선택버튼 표시 위치 수정
                ItemTrans[i + 3].localScale = new Vector3(118, 42, 1);
                ItemTrans[i + 3].localPosition = new Vector3(3.79f, 0f, 0f);
                

                SelectBoxBase.color = new Color(255f / 255f, 255f / 255f, 255f / 255f, 255f / 255f);
                ItemMgBase.Update_BodyItem(i);
                if (TempIndex == (i + 3))
                {
                    TempIndex = (i + 3);
                }
                else
                {
                    if (TempIndex != -1)
                    {
                        // Restores the previous row to its normal size and position before the new
                        // row becomes TempIndex.
                        ItemTrans[TempIndex].localScale = new Vector3(106, 36, 1);
                        ItemTrans[TempIndex].localPosition = new Vector3(0f, 0f, 0f);
                        TempIndex = (i + 3);
                    }
                    else if (TempIndex == -1)
                    {
                        TempIndex = (i + 3);
                    }
                }


                SubMenuCheck = false;
                SpriteCheck = false;
                break;
            }


        }

        // When nothing matched, y is clamped to [19, 447], the edges of rows 0 and 11, and checked
        // once more. This pass does not call Update_BodyItem, and a y between windows still leaves
        // nothing selected.
        if (SpriteCheck)
        {

            if (t_y > t_standByY + (t_gopY * 11))
            {
                // 447 lies inside row 11's window [447, 448], so an overshoot selects the last
                // row.
                SpringMg.target = new Vector3(SpringMg.target.x, (t_standByY + (t_gopY * 11) - 1f), SpringMg.target.z);
                t_y = (t_standByY + (t_gopY * 11) - 1f);
            }
            else if (t_y < t_standByY)
            {
                SpringMg.target = new Vector3(SpringMg.target.x, t_standByY, SpringMg.target.z);
                t_y = t_standByY;
            }

            for (int i = 0; i < 12; i++)
            {

                if (t_y <= t_standByY + (t_gopY * i) && t_y >= t_standByY - 1.0f + (t_gopY * i))
                {
                    UISlicedSpriteBase[i + 3].spriteName = "store_list_select";

                    //선택버튼 표시 위치 수정
                    ItemTrans[i + 3].localScale = new Vector3(118, 42, 1);
                    ItemTrans[i + 3].localPosition = new Vector3(3.79f, 0f, 0f);


                    SelectBoxBase.color = new Color(255f / 255f, 255f / 255f, 255f / 255f, 255f / 255f);
                    if (TempIndex == (i + 3))
                    {
                        TempIndex = (i + 3);
                    }
                    else
                    {
                        if (TempIndex != -1)
                        {
                            ItemTrans[TempIndex].localScale = new Vector3(106, 36, 1);
                            ItemTrans[TempIndex].localPosition = new Vector3(0f, 0f, 0f);
                            TempIndex = (i + 3);
                        }
                        else if (TempIndex == -1)
                        {
                            TempIndex = (i + 3);
                        }
                    }


                    SubMenuCheck = false;
                    SpriteCheck = false;
                    break;
                }


            }
            SubMenuCheck = false;
            // Re-enables the spring so that the panel moves to the clamped target.
            SpringMg.enabled = true;
        }
    }
}
