/*
 * Shows the bonus value on the "nums" label and localises the "Bonus" caption. Start uses the
 * Korean font at scale 20 on Korean systems, and the alphabet font with "BONUS" at scale 29 for
 * English and every other language. Update_Numbers caps the value at 999999999 and writes it
 * without separators. RefreshNumbers redraws the stored Nums once on the next frame.
 */
using UnityEngine;

public class Fund_BonusPercent : MonoBehaviour
{
    public  int         Nums;
    public  bool        RefreshNumbers;
    public  UILabel     NumbersBase;
	
    private UILabel     BonusLabelBase;
    private Transform   BonusLabelTrans;
    // Use this for initialization
	void Start ()
    {
        BonusLabelTrans                 = transform.Find("Bonus");
        BonusLabelBase                  = BonusLabelTrans.GetComponent("UILabel") as UILabel;
        // NumbersBase is only bound here, so Update_Numbers needs Start to have run first.
        NumbersBase                     = transform.Find("nums").GetComponent("UILabel") as UILabel;

        switch (Application.systemLanguage)
        {
            case SystemLanguage.Korean:
                BonusLabelBase.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;                
                BonusLabelTrans.localScale = new Vector3(20f, 20f, 1f);
                BonusLabelBase.text = "보너스";
                break;

            case SystemLanguage.English:
                BonusLabelBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                BonusLabelBase.text = "BONUS";
                BonusLabelTrans.localScale = new Vector3(29f, 29f, 1f);
                break;

            default:
                BonusLabelBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                BonusLabelBase.text = "BONUS";
                BonusLabelTrans.localScale = new Vector3(29f, 29f, 1f);
                break;
        }    
	}

    public void Update_Numbers(int _nums)
    {
        // The cap keeps the label to at most nine digits; for example, 1500000000 is shown as
        // 999999999.
        if(_nums > 999999999)
        {
            _nums = 999999999;
        }

        Nums = _nums;
        NumbersBase.text = Nums.ToString();        
    }


    void Update()
    {
         if(RefreshNumbers)
            {
                RefreshNumbers = false;
                Update_Numbers(Nums);
            }
    }

}
