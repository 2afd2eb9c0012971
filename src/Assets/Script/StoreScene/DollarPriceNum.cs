/*
 * Shows a dollar price on the UILabel of the same object as the number followed by " usd". Setting
 * RefreshNumbers redraws Nums once on the next frame.
 */
using UnityEngine;

public class DollarPriceNum : MonoBehaviour {

    public float      Nums;
    public bool      IsGrade;
    public bool      IsMoney;
    public bool      IsCash;
    public UILabel   NumberBase;
    public bool      RefreshNumbers; 

    void Start () {
        Init();
    }

    void Update () {
        if (RefreshNumbers){
            RefreshNumbers = false;
            Update_Numbers(Nums);
        }
    }
    
    public void Init (){
        NumberBase      = GetComponent("UILabel")as UILabel;
    }
    
    public void ScoreTypeProcess (){
        
    }
    
    public void Update_Numbers (float _nums){
        // Values above 999 are clamped to 999.99, so 1500 shows "999.99 usd". NumberBase must
        // already be set by Init.
        if (_nums > 999)
            _nums     = 999.99f;
        Nums          = _nums;
        NumberBase.text = Nums.ToString() + " usd";
    }
}
