/*
 * Drives the gun detail panel. Init finds each child panel by name, caches its component and
 * initialises it. Update_GunsItem then reads the gun's saved level and the saved medal count,
 * picks the current and next level records from the loaded gun table, and passes them to the
 * picture, board, slot, lock and buy panels. Init has to run first, because Update_GunsItem uses
 * the cached components without null checks.
 */
using UnityEngine;


public class Guns_ContentMG : MonoBehaviour
{
    public Guns_Item GunsItemBase;

    public Guns_BoardMg GunsBoardMg;
    public BuyMg BuyMgBase;
    public CGun NowItem;
    public CGun NextItem;
    public Guns_BuyContorl GunsBuyBase;

    public Guns_SlogMG GunsSlogMG;
    public Guns_LockMg GunsLockMg;

    public ExplanationBase ExplanationBaseMg;
    public XMLLoad XMLLoadMg;
    /// <summary>
    /// Sub-catalog index from the last Update_GunsItem call, forwarded to the buy and slot panels.
    /// </summary>
    public int subIndex;


    public void Init()
    {
        GunsItemBase = transform.Find("Guns_ItemMg").GetComponent("Guns_Item") as Guns_Item;

        GunsBoardMg = transform.Find("Board").GetComponent("Guns_BoardMg") as Guns_BoardMg;
        GunsBoardMg.Init();

        BuyMgBase = transform.Find("Gold").GetComponent("BuyMg") as BuyMg;
        BuyMgBase.Init();

        GunsBuyBase = transform.Find("Calculation").GetComponent("Guns_BuyContorl") as Guns_BuyContorl;
        GunsBuyBase.Init();

        GunsSlogMG = transform.Find("Guns_Slot").GetComponent("Guns_SlogMG") as Guns_SlogMG;
        GunsSlogMG.init();

        GunsLockMg = transform.Find("Guns_Lock").GetComponent("Guns_LockMg") as Guns_LockMg;
        GunsLockMg.Init();

        ExplanationBaseMg = transform.Find("Explanation").GetComponent("ExplanationBase") as ExplanationBase;
        // Found by scene object name, not under this transform; its gun table is keyed by gun
        // name, underscore and level.
        XMLLoadMg = GameObject.Find("03 SUB_Catalog").GetComponent("XMLLoad") as XMLLoad;
    }
    public void Update_SubCatalogIndex(int _index)
    {
        // This can be called before Init, so the picture component is fetched here if it is not
        // cached yet.
        if (!GunsItemBase)
        {
            GunsItemBase = transform.Find("Guns_ItemMg").GetComponent("Guns_Item") as Guns_Item;
        }
        GunsItemBase.Update_Altas(_index);
    }
    public void Update_GunsItem(string _name, int _subIndex)
    {
        // NextState means the next level can be bought, NowState means nothing more can be bought,
        // and neither means the gun is not owned yet; Lock records that the medal requirement is
        // not met.
        bool NextState = false;
        bool NowState = false;
        bool Lock = false;
        subIndex = _subIndex;
        BuyMgBase.Update_Show(true);
        GunsBuyBase.Update_Show(true);
        GunsBuyBase.Update_SubIndex(subIndex);
        ExplanationBaseMg.Update_Explanation(_subIndex);
        // A saved level of 0 means the gun is not owned: the level 1 record is shown, and its own
        // price is offered further down.
        if(EasySave.loadInt(_name + "_LV") == 0)
        {
            NowItem = XMLLoadMg.GunsDatas[_name + "_1"];
            NextItem = null;
            NextState = false;
            if (NowItem.m_Medal <= EasySave.loadInt("Medal"))
            {
                GunsSlogMG.Update_Show(true);
                GunsLockMg.Update_Show(false);
            }
            else
            {
                GunsSlogMG.Update_Show(false);
                GunsLockMg.Update_Show(true);
                Lock = true;
                GunsLockMg.Update_MedalNum(NowItem.m_Medal);
            }
        }
        else if (EasySave.loadInt(_name + "_LV") == EasySave.loadInt("GunsMaxItem"))
        {
            // The saved level equals the saved GunsMaxItem, so the gun is fully upgraded; no next
            // record is loaded and both buy panels are hidden below.
            NowItem = XMLLoadMg.GunsDatas[_name + "_" + EasySave.loadInt(_name + "_LV").ToString()];
            NextItem = null;
            NowState = true;
            GunsSlogMG.Update_Show(true);
            GunsLockMg.Update_Show(false);
        }
        else
        {
            int tNum = EasySave.loadInt(_name + "_LV");
            NowItem = XMLLoadMg.GunsDatas[_name + "_" + tNum.ToString()];

            // An owned cash-priced gun has nothing further to buy. Otherwise the record one level
            // up becomes NextItem, e.g. level 2 reads name_2 now and name_3 next.
            if (NowItem.m_Currency == CGun.Currency.cash && tNum >= 1)
            {
                NextItem = null;
                NowState = true;
            }
            else
            {
                tNum++;
                NextItem = XMLLoadMg.GunsDatas[_name + "_" + tNum.ToString()];

                NextState = true;
            }

            // The lock panel replaces the slot panel when the saved Medal count is below the
            // current record's requirement; the number shown on the lock is taken from NextItem.
            if (NowItem.m_Medal <= EasySave.loadInt("Medal"))
            {
                GunsSlogMG.Update_Show(true);
                GunsLockMg.Update_Show(false);
            }
            else
            {
                GunsSlogMG.Update_Show(false);
                GunsLockMg.Update_Show(true);
                Lock = true;
                GunsLockMg.Update_MedalNum(NextItem.m_Medal);
            }
            
        }
        GunsItemBase.Update_Item(NowItem.m_GunName);
        GunsItemBase.Update_Label(NowItem.m_GunName, Lock);
        GunsBoardMg.UpdateItem(NowItem,NextItem);
        GunsSlogMG.Update_ItemName(NowItem.m_GunName,subIndex);

        // Currency code 2 is passed for cash and 1 for any other currency. The price shown is the
        // next level's for an upgrade, nothing for a finished gun (both panels hidden), and the
        // level 1 price for an unowned gun; e.g. a non-cash gun at level 2 of 5 sends (1, price of
        // level 3).
        if (NowItem.m_Currency == CGun.Currency.cash)
        {
            if (NextState)
            {
                BuyMgBase.Update_Price(2, NextItem.m_Price);
                GunsBuyBase.Update_Price(NextItem.m_Price, Lock);
            }
            else if (NowState)
            {
                BuyMgBase.Update_Show(false);
                GunsBuyBase.Update_Show(false);
            }
            else
            {
                BuyMgBase.Update_Price(2, NowItem.m_Price);
                GunsBuyBase.Update_Price(NowItem.m_Price, Lock);
            }
        }
        else
        {
            if (NextState)
            {
                BuyMgBase.Update_Price(1, NextItem.m_Price);
                GunsBuyBase.Update_Price(NextItem.m_Price, Lock);
            }
            else if (NowState)
            {
                BuyMgBase.Update_Show(false);
                GunsBuyBase.Update_Show(false);
            }
            else
            {
                BuyMgBase.Update_Price(1, NowItem.m_Price);
                GunsBuyBase.Update_Price(NowItem.m_Price, Lock);
            }
        }
        GunsBuyBase.Update_Item(NowItem.m_GunName);
        
        // Tells the buy control whether the current record is cash-priced, whichever price branch
        // ran above.
        if (NowItem.m_Currency == CGun.Currency.cash)
        {
            GunsBuyBase.Update_CashState(true);
        }
        else
        {
            GunsBuyBase.Update_CashState(false);
        }

        
    }
	void Update ()
    {
	
	}
}
