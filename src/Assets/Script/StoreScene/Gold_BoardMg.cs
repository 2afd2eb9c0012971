/*
 * Drives the info board of the gold shop. It forwards a package's volume to the comma-formatted
 * gold counter and its bonus value to the bonus label, and it switches the currency icon sprite.
 * Init finds the three children and must run before any Update_ call, which Start ensures.
 */
using UnityEngine;

public class Gold_BoardMg : MonoBehaviour {

    public GoldMoney_Number GoldMoneyNumberBase;
    public Transform        BonusNumTrans;    
    public Gold_BonusPercent Gold_BonusPercentBase;
    public Transform        GoldMoneyNumberTrans;
    public UISprite        MoneyTypeBase;
    public string           ItemName;    
	void Start () {	
        Init();
    }
    
    public void Init (){
        GoldMoneyNumberTrans    = transform.Find("GoldMoney_Number");
        BonusNumTrans           = transform.Find("Bonus_Num");
        GoldMoneyNumberBase     = GoldMoneyNumberTrans.GetComponent("GoldMoney_Number")as GoldMoney_Number;
        Gold_BonusPercentBase   = BonusNumTrans.GetComponent("Gold_BonusPercent")as Gold_BonusPercent;   
        MoneyTypeBase           = transform.Find("MoneyType").GetComponent("UISprite")as UISprite;
    }
    
    public void Update_MoneyType (bool _Cash){
        // true selects the cash icon sprite and false the gold icon sprite.
        if (_Cash == true){
            MoneyTypeBase.spriteName = "middle_icon_bigcash";
        }
        else {
            MoneyTypeBase.spriteName = "middle_icon_biggold";            
        }
    }
    
    public void Update_Volume (int _Volume){
        // The counter caps at 9999999, so any larger volume displays as 9,999,999.
        GoldMoneyNumberBase.Update_Numbers(_Volume);    
    }
    
    public void Update_Diameter (int _diameter){
        // The bonus label caps at 999999999 and shows plain digits without commas.
        Gold_BonusPercentBase.Update_Numbers(_diameter);    
    }
    
    public void Update_ItemName (string _Name){
        // The name is only stored here; nothing in this class reads it.
        ItemName    = _Name;    
    }
    
    public void Update_ItemNum (int _num){
    }
    
    public void UpdateItem (CItems _Items10, CItems _Itmes30){
        
    }

}
