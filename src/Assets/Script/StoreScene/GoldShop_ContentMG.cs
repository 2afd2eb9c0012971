/*
 * Fills the gold shop panel for one selected premium entry. It looks the entry up by name in the
 * loaded premium data and pushes its name, price, volume and bonus value to the item display, the
 * BuyMg, the buy button and the board. Start must have found all child components before
 * Update_GoldItem runs.
 */
using UnityEngine;

public class GoldShop_ContentMG : MonoBehaviour {

    public Gold_Item   GoldItemBase;
    public Gold_BoardMg GoldBoardMg;
    public BuyMg       BuyMgBase;
    public CPremium    NowItem;
    public Gold_BuyCountorl GoldBuyBase;
    public int subIndex;
    public ExplanationBase  ExplanationBaseMg;
	void Start () {	
	    GoldItemBase        = transform.Find("Gold_Item").GetComponent("Gold_Item")as Gold_Item;
        GoldBoardMg         = transform.Find("Board").GetComponent("Gold_BoardMg")as Gold_BoardMg;
        BuyMgBase           = transform.Find("Gold_Gold").GetComponent("BuyMg")as BuyMg;
        // BuyMg is initialised as soon as it is found, so it is ready before Update_GoldItem uses
        // it.
        BuyMgBase.Init      ();
        GoldBuyBase         = transform.Find("Calculation").GetComponent("Gold_BuyCountorl")as Gold_BuyCountorl;
        ExplanationBaseMg   = transform.Find("Explanation").GetComponent("ExplanationBase")as ExplanationBase;
    }
    
    public void Update_SubCatalogIndex (int _index){
        // The index is not used. Selecting a sub-catalog only switches the item sprite to atlas
        // entry 1.
        GoldItemBase.Update_Altas();
    }
    
    public void Update_GoldItem (string _name, int _subIndex){
        subIndex        = _subIndex;    
        BuyMgBase.Update_Show(true);
        GoldBuyBase.Update_Show(true);
        ExplanationBaseMg.Update_Explanation(12);
        NowItem         =  XMLLoad.Instance().PremiumDatas[_name];
        GoldItemBase.Update_Item(NowItem.m_Name);
        GoldItemBase.Update_Label(NowItem.m_Name);
        // Cash-priced entries pass price type 2 to BuyMg and all others pass type 1. Both paths
        // give the buy button the same volume.
        if (NowItem.m_Currency == CPremium.Currency.cash){
            BuyMgBase.Update_ShopPrice(2, NowItem.m_Price);
            GoldBuyBase.Update_Volume(NowItem.m_Volume);    
        }else {
            BuyMgBase.Update_ShopPrice(1, NowItem.m_Price);
            GoldBuyBase.Update_Volume(NowItem.m_Volume);    
        }
        GoldBuyBase.Update_Item(NowItem.m_Name);
        // The buy button records whether the entry is cash-priced.
        if (NowItem.m_Currency == CPremium.Currency.cash)
            GoldBuyBase.Update_CashState(true);
        else
            GoldBuyBase.Update_CashState(false);
        GoldBoardMg.Update_Volume(NowItem.m_Volume);
        GoldBoardMg.Update_Diameter(NowItem.m_Diameter);
        // The board is always given the gold icon here, whatever the entry's currency is.
        GoldBoardMg.Update_MoneyType(false);
    }
    void Update () {	
    }
}
