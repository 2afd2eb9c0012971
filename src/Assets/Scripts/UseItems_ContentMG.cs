/*
 * Fills the use-item store panel. Start finds the item display, board, two BuyMg price widgets,
 * two Use_BuyCountorl buy controls, the slot manager and the explanation, and initializes both
 * BuyMg widgets. Update_UseItem loads the 10-pack and 30-pack records for an item name from
 * XMLLoad. It shows the buy widgets, then sends the 10-pack's name to the display, slot manager
 * and board, and each pack's price and currency to its price widget and buy control.
 * Use_BuyCountorl calls Update_UseItem again after a purchase to refresh the panel.
 */
using UnityEngine;

public class UseItems_ContentMG : MonoBehaviour {


    public Use_Item UseItemBase;
    public Use_BoabrdMg ItemsBoabrdMg;
    public BuyMg BuyMgBase10;
    public BuyMg BuyMgBase30;
    public CItems Items10;
    public CItems Items30;
    public Use_BuyCountorl UseBuyBase10;
    public Use_BuyCountorl UseBuyBase30;

    public Use_SlotMg ItemsSlotMg;
    public ExplanationBase ExplanationBaseMg;

    /// <summary>
    /// Kept from the last Update_UseItem call and passed on to the slot manager.
    /// </summary>
    public int subIndex;
		
    // Use this for initialization
    void Start ()
    {
        UseItemBase = transform.Find("Use_Item").GetComponent("Use_Item")as Use_Item;
        ItemsBoabrdMg = transform.Find("Board").GetComponent("Use_BoabrdMg")as Use_BoabrdMg;

        BuyMgBase10 = transform.Find("Use_Gold10").GetComponent("BuyMg") as BuyMg;
        // Init is called right after the lookup, so the price widgets are ready before
        // Update_UseItem sets their prices.
        BuyMgBase10.Init();

        BuyMgBase30 = transform.Find("Use_Gold30").GetComponent("BuyMg")as BuyMg;
        BuyMgBase30.Init();

        UseBuyBase10 = transform.Find("Calculation10").GetComponent("Use_BuyCountorl")as Use_BuyCountorl;
        UseBuyBase30 = transform.Find("Calculation30").GetComponent("Use_BuyCountorl")as Use_BuyCountorl;

        ItemsSlotMg = transform.Find("Use_Slot").GetComponent("Use_SlotMg") as Use_SlotMg;
        ExplanationBaseMg = transform.Find("Explanation").GetComponent("ExplanationBase") as ExplanationBase;
    }

    /// <summary>
    /// Only switches the item display's texture atlas; the index does not affect the result.
    /// </summary>
    public void Update_SubCatalogIndex(int _index)
    {
        UseItemBase.Update_Altas();
    }
    public void Update_UseItem(string _name, int _subIndex)
    {
        bool Lock = false;
        // Show is passed to the buy controls as their lock flag; false makes them use the "on"
        // button sprite.
        bool Show = false;
        subIndex = _subIndex;

        BuyMgBase10.Update_Show(true);
        BuyMgBase30.Update_Show(true);
        UseBuyBase10.Update_Show(true);
        UseBuyBase30.Update_Show(true);

        ExplanationBaseMg.Update_Explanation(5);

        // The record keys are built as name + "_10" and name + "_30", so an item "X" needs both
        // "X_10" and "X_30" in ItemsDatas.
        Items10 = XMLLoad.Instance().ItemsDatas[_name + "_" + 10];
        Items30 = XMLLoad.Instance().ItemsDatas[_name + "_" + 30];

        UseItemBase.Update_Item(Items10.m_Name);
        UseItemBase.Update_Label(Items10.m_Name);
        ItemsSlotMg.Update_ItemName(Items10.m_Name, subIndex);

        // Only the 10-pack's currency is tested, and it decides both packs. Cash gives price type
        // 2 and anything else gives 1. Apart from that number, both branches make the same calls.
        if (Items10.m_Currency == CItems.Currency.cash)
        {
            BuyMgBase10.Update_Price(2, Items10.m_price);
            BuyMgBase30.Update_Price(2, Items30.m_price);
            ItemsBoabrdMg.Update_ItemName(Items10.m_Name);

            UseBuyBase10.Update_Price(Items10.m_price, Show);
            UseBuyBase30.Update_Price(Items30.m_price, Show);
        }
        else
        {
            BuyMgBase10.Update_Price(1, Items10.m_price);
            BuyMgBase30.Update_Price(1, Items30.m_price);
            ItemsBoabrdMg.Update_ItemName(Items10.m_Name);

            UseBuyBase10.Update_Price(Items10.m_price, Show);
            UseBuyBase30.Update_Price(Items30.m_price, Show);
        }

        // Each buy control receives its own pack's record name, which becomes the name it later
        // passes back to Update_UseItem.
        UseBuyBase10.Update_Item(Items10.m_Name);
        UseBuyBase30.Update_Item(Items30.m_Name);

        // The cash flag decides which saved balance and which counter the buy controls read and
        // update when a purchase is confirmed.
        if(Items10.m_Currency == CItems.Currency.cash)
        {
            UseBuyBase10.Update_CashState(true);
            UseBuyBase30.Update_CashState(true);
        }
        else
        {
            UseBuyBase10.Update_CashState(false);
            UseBuyBase30.Update_CashState(false);
        }

    }

    // Update is called once per frame
    void Update () {
		
	}
}
