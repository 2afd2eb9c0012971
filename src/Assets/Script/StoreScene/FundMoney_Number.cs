/*
 * Shows an integer on the child label "nums", capped at 9999999 and grouped with commas every
 * three digits. Setting RefreshNumbers makes Update redraw the stored Nums once on the next frame.
 */
using UnityEngine;

public class FundMoney_Number : MonoBehaviour 
{
    public  int         Nums;
    public  UILabel     NumbersBase;
    public  bool        RefreshNumbers;

	// Use this for initialization
	void Start ()
    {
        Init();
	}	

    void Update()
    {
        // The flag is cleared before redrawing, so each request rebuilds the label only once.
        if(RefreshNumbers)
            {
                RefreshNumbers = false;
                Update_Numbers(Nums);
            }
    }

    void Init()
    {
        NumbersBase                 = transform.Find("nums").GetComponent("UILabel") as UILabel;  
    }

    public void Update_Numbers(int _nums)
    {
        if(_nums > 9999999)
        {
            _nums = 9999999;
        }

        Nums = _nums;
        string t = Nums.ToString();
        string p = string.Empty;
        int k = 0;
        // Digits are walked from the right while k counts those already placed. The cap keeps the
        // value to at most seven digits, so commas are only needed before the 4th and 7th digits:
        // 1234567 gives 7, 67, 567, 4,567, 34,567, 234,567 and then 1,234,567.
        for(int i = t.Length; i > 0; i--)
        {
            if(k == 3 || k == 6)
            {
                p =  t[i-1]+ "," + p;
            }
            else
            {
                p = t[i - 1] + p;    
            }

            k++;
        }

        NumbersBase.text = p;
    }

}
