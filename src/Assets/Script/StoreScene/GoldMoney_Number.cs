/*
 * Shows an integer gold amount with thousands commas on the "nums" child label. Setting
 * RefreshNumbers redraws Nums once on the next frame.
 */
using UnityEngine;

public class GoldMoney_Number : MonoBehaviour {
    
    public int       Nums;
    public UILabel   NumbersBase;    
    public bool      RefreshNumbers;    
    
    void Start () {
        Init();
    }
    
    void Update () {
        if (RefreshNumbers) {
            RefreshNumbers = false;
            Update_Numbers(Nums);
        }
    }

    void Init (){
        NumbersBase     = transform.Find("nums").GetComponent("UILabel")as UILabel;    
    }
    
    public void Update_Numbers (int _nums){
        // The cap at 9999999 keeps the value to seven digits at most, so the two comma positions
        // below are enough.
        if (_nums > 9999999)
            _nums = 9999999;
        Nums          = _nums;
        string tempStr    = Nums.ToString();
        string tempStr2   = string.Empty;
        int    Num        = 0;
        // Digits are prepended from the right, and Num counts the digits already placed, so a
        // comma goes before the fourth and the seventh digit. For 1234567 this builds "567", then
        // "4,567", then "1,234,567".
        for (int i = tempStr.Length; i > 0; i -- ){
            if (Num == 3 || Num == 6){
                tempStr2 = tempStr[i-1] + "," + tempStr2;    
            }else {    
                tempStr2 = tempStr[i-1] + tempStr2;    
            }   
            Num ++;
        }
        NumbersBase.text = tempStr2;
        
    }


}
