/*
 * Displays a fund item's amounts. Init binds the "FundMoney_Number" and "Bonus_Num" children and
 * the "MoneyType" sprite, and the Update_ methods forward values to them. Volume goes through
 * FundMoney_Number (comma-grouped, capped at 9999999), and the diameter value goes through
 * Fund_BonusPercent (plain digits, capped at 999999999).
 */
using UnityEngine;

public class Fund_BoardMg : MonoBehaviour 
{
    public    FundMoney_Number      FundMoneyNumberBase;
    public    Transform             BonusNumTrans;
    public    Fund_BonusPercent     Fund_BonusPercentBase;

    public    Transform             FundMoneyNumberTrans;
    public    UISprite              MoneyTypeBase;

    public    string                ItemName;

	// Use this for initialization
	void Start () 
    {
        Init();       
	}	

    /// <summary>
    /// Init is public, so a caller can bind the children before Start runs. The Update_ methods
    /// need these references to be set first.
    /// </summary>
    public void Init()
    {
        FundMoneyNumberTrans                = transform.Find("FundMoney_Number");
        BonusNumTrans                       = transform.Find("Bonus_Num");

        FundMoneyNumberBase                 = FundMoneyNumberTrans.GetComponent("FundMoney_Number") as FundMoney_Number;       
        Fund_BonusPercentBase               = BonusNumTrans.GetComponent("Fund_BonusPercent") as Fund_BonusPercent;
        MoneyTypeBase                       = transform.Find("MoneyType").GetComponent("UISprite") as UISprite;
    }

    /// <summary>
    /// true selects the cash sprite; false selects the gold sprite.
    /// </summary>
    public void Update_MoneyType(bool _Cash)
    {
        if(_Cash)
        {
            MoneyTypeBase.spriteName = "middle_icon_bigcash";
        }
        else
        {
            MoneyTypeBase.spriteName = "middle_icon_biggold";     
        }
    }

    public void Update_Volume(int _Volume)
    {
        FundMoneyNumberBase.Update_Numbers(_Volume);        
    }

    public void Update_Diameter(int _diameter)
    {
        Fund_BonusPercentBase.Update_Numbers(_diameter);   
    }

    /// <summary>
    /// Only stores the name; nothing on the board is redrawn.
    /// </summary>
    public void Update_ItemName(string _Name)
    {
        ItemName = _Name;
    }

    public void Update_ItemNum(int _num)
    {

    }


    public void UpdateItem(CItems _Items10, CItems _Itmes30)
    {
        
    }

}
