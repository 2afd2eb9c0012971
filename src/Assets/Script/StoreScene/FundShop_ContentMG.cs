/*
 * Fills the fund shop panel for one premium entry. Start binds the child item view, board, price
 * display, buy button and explanation components. Update_FundItem then looks up the entry by name
 * in XMLLoad's premium data and pushes its name, price, volume, currency and bonus value to each
 * of them. Start must have run before Update_FundItem, because every component reference is set
 * there.
 */
using UnityEngine;

public class FundShop_ContentMG : MonoBehaviour
{
    public      Fund_Item           FundItemBase;
    public      Fund_BoardMg        FundBoardMg;
    public      BuyMg               BuyMgBase;
    public      CPremium            NowItem;
    public      Fund_BuyCountorl    FundBuyBase;

    public      int             subIndex;
    public      ExplanationBase ExplanationBaseMg;
	// Use this for initialization
	void Start () 
    {
	    FundItemBase                   = transform.Find("Fund_Item").GetComponent("Fund_Item") as Fund_Item;
        FundBoardMg                   = transform.Find("Board").GetComponent("Fund_BoardMg") as Fund_BoardMg;
        BuyMgBase                   = transform.Find("Fund_Gold").GetComponent("BuyMg") as BuyMg;
        // BuyMg is initialised here, before any Update_FundItem call can set its price.
        BuyMgBase.Init();

        FundBuyBase                     = transform.Find("Calculation").GetComponent("Fund_BuyCountorl") as Fund_BuyCountorl;
        ExplanationBaseMg                   = transform.Find("Explanation").GetComponent("ExplanationBase") as ExplanationBase;
	}


    public void Update_SubCatalogIndex(int _index)
    {
        FundItemBase.Update_Altas();
    }

    public void Update_FundItem(string _name, int _subIndex)
    {       
        bool sv                     = false;
        bool gv                     = false;
        bool iStoreLock             = false;

        subIndex                     = _subIndex;
        BuyMgBase.Update_Show(true);
        FundBuyBase.Update_Show(true);

        ExplanationBaseMg.Update_Explanation(12);

        NowItem                     = XMLLoad.Instance().PremiumDatas[_name];
      
        sv                          = false;
   

        FundItemBase.Update_Item(NowItem.m_Name);
        FundItemBase.Update_Label(NowItem.m_Name);

        // Price type 2 is sent for cash items and 1 for any other currency. The volume goes to the
        // buy button in both cases, so its limit check and purchase mapping can use it.
        if (NowItem.m_Currency == CPremium.Currency.cash)
        {
            BuyMgBase.Update_ShopPrice(2, NowItem.m_Price);
            FundBuyBase.Update_Volume(NowItem.m_Volume);
            
        }
        else
        {
            BuyMgBase.Update_ShopPrice(1, NowItem.m_Price);
             FundBuyBase.Update_Volume(NowItem.m_Volume);
            
        }

        // The buy button needs a non-null item name, or its Calculate returns without doing
        // anything.
        FundBuyBase.Update_Item(NowItem.m_Name);
        
        // The cash state decides whether the buy button's Calculate opens the in-app purchase
        // confirmation and which saved balance is credited later.
        if (NowItem.m_Currency == CPremium.Currency.cash)
        {
            FundBuyBase.Update_CashState(true);
        }
        else
        {
            FundBuyBase.Update_CashState(false);
        }
        FundBoardMg.Update_Volume(NowItem.m_Volume);
        FundBoardMg.Update_Diameter(NowItem.m_Diameter);
        // Passing true selects the board's cash icon; this call does not depend on the item's
        // currency.
        FundBoardMg.Update_MoneyType(true);


    }


    


	// Update is called once per frame
	void Update () 
    {
	
	}
}
