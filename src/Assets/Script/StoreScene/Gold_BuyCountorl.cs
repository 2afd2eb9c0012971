/*
 * Runs the buy button of a gold package and the purchase flow behind it. A touch calls Calculate,
 * which checks the saved gold cap and the lock, shows a message through StoreMessageMg and sets
 * Process_waiting. Update then polls the message's TrueCheck answer each frame. On a confirm,
 * Send_GoldData maps Volume to an in-app product index, and the PlayerPrefs key "StoreState",
 * which InAPP_Gold writes, decides the outcome: credit the saved "Gold", show a failure message,
 * or just end the wait. Update_Item must be called before a touch, because Calculate returns early
 * while nowItem is null.
 */
using UnityEngine;

public class Gold_BuyCountorl : MonoBehaviour {

    public  TouchCheck       TouchBase;
    public  UILabel          Labelbase;
    public  Transform        LabelTrans;
    
    public  StoreMessageMg   StoreMessagBase;
    
    /// <summary>
    /// This is set by Update_Item. While it is null, touches do nothing.
    /// </summary>
    public string            nowItem;
    public bool              IsCash;    
    public int               subIndex;
    /// <summary>
    /// Holds the gold amount of the selected package. Send_GoldData matches it against fixed
    /// amounts, and the cap check adds it to the saved gold.
    /// </summary>
    public int               Volume;
    /// <summary>
    /// This is true while a message answer is awaited. Update reads TrueCheck only while it is set.
    /// </summary>
    public  bool             Process_waiting;
    public bool              LockState;
    public  UISprite         ImageButtonBase;
	
    public InAppMG InAppMGbase;
    /// <summary>
    /// This is set when the confirm message is shown, so that the next confirm sends the purchase
    /// exactly once. It is cleared before sending.
    /// </summary>
    public bool InAppFlag;

	void Start () {
        ImageButtonBase = transform.Find("Image Button").GetComponent("UISprite")as UISprite;    
        TouchBase       = transform.Find("Image Button").GetComponent("TouchCheck")as TouchCheck;
        LabelTrans      = transform.Find("BuyTex").transform;
        Labelbase       = LabelTrans.GetComponent("UILabel")as UILabel;    
        StoreMessagBase = GameObject.Find("#StageMessage").GetComponent("StoreMessageMg")as StoreMessageMg;
        InAppMGbase     = GameObject.Find("#InAppMG").GetComponent("InAppMG")as InAppMG;
    }
    
    public void Update_CashState (bool _temp){
        IsCash  = _temp;    
    }
    
    public void Update_Volume (int _Price){
        Volume  = _Price;    
        // Choosing a package also resets the button sprite.
        ImageButtonBase.spriteName = "middle_slot_up_middle_on";
    }
    
    public void Update_Item (string _Name){
        nowItem         = _Name;
        // Korean gets the Korean font at scale 18. English and all other languages get the
        // alphabet font with "BUY" at scale 25.
        switch(Application.systemLanguage){
        case SystemLanguage.Korean:
            Labelbase.font  = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
            LabelTrans.localScale  = new Vector3(18, 18, 1);    
            Labelbase.text  = "구입";
            break;
        case SystemLanguage.English:
            Labelbase.font  = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
            Labelbase.text  = "BUY";
            LabelTrans.localScale  = new Vector3(25, 25, 1);                
            break;
        default:
            Labelbase.font  = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
            Labelbase.text  = "BUY";
            LabelTrans.localScale  = new Vector3(25, 25, 1);                
            break;
        }
        

    }
    
    public void Update_Show (bool _switch){
        // Hiding moves the button to y 10000 instead of disabling it, so its Update keeps running.
        if (_switch)
            transform.localPosition = new Vector3(transform.localPosition.x, -25f, transform.localPosition.z);
        else
            transform.localPosition = new Vector3(transform.localPosition.x, 10000f, transform.localPosition.z);            
    }
    
    public void Calculate (){
        int  gold                   = 0;
        if (nowItem == null)
            return;
        // Over the cap, message type 5 is shown and no purchase is armed. Process_waiting is still
        // set, so the answer to that message gets cleared in Update.
        if (Limit_GoldCheck() == false){
            StoreMessagBase.Update_MessageShow(true);
            StoreMessagBase.Update_MessageType(5);
            Process_waiting             = true;
            return;
        }
        
        // A locked button shows message type 4 instead. Otherwise message type 9 is shown, and
        // InAppFlag arms the purchase for the confirm.
        if (LockState){
            Process_waiting             = true;    
            StoreMessagBase.Update_MessageShow(true);
            StoreMessagBase.Update_MessageType(4);
        }else {
            gold                        = EasySave.loadInt("Gold");
            InAppFlag                   = true;
            Process_waiting             = true;    
            StoreMessagBase.Update_MessageShow(true);
            StoreMessagBase.Update_MessageType(9);
        }
    }
    
    private bool Limit_GoldCheck (){
        // For example, 999990000 saved plus a Volume of 30000 exceeds 999999999, so the check
        // fails. The largest mapped Volume, 8000000, added to the cap still fits in an int.
        if (EasySave.loadInt("Gold") + Volume > 999999999){
            return false;
        }
        return true;
    }
    
    public void Send_GoldData (){
        // The eight known Volumes map in ascending order to product indexes 1 to 8. Any other
        // Volume sends nothing.
        switch(Volume){
        case 10000:
            InAppMGbase.Purchase_InAppGold(1);
            break;              
        case 30000:
            InAppMGbase.Purchase_InAppGold(2);
            break;              
        case 80000:
            InAppMGbase.Purchase_InAppGold(3);
            break;              
        case 200000:
            InAppMGbase.Purchase_InAppGold(4);
            break;              
        case 500000:
            InAppMGbase.Purchase_InAppGold(5);
            break;              
        case 1500000:
            InAppMGbase.Purchase_InAppGold(6);
            break;              
        case 3500000:
            InAppMGbase.Purchase_InAppGold(7);
            break;              
        case 8000000:
            InAppMGbase.Purchase_InAppGold(8);
            break;              
        }
    }
    
    public void InAPP_Gold (int Select){
        // Select 1 stores state 2, which Update treats as a completed purchase. Any other value
        // stores 0, which ends the wait without credit.
        if (Select == 1){
            PlayerPrefs.SetInt("StoreState", 2);
        }
        else {
            PlayerPrefs.SetInt("StoreState", 0);    
        }
    }
    
	void Update () {
        // The touch flag is cleared after Calculate, so one touch starts one attempt.
        if (TouchBase.Check == true){
            Calculate();
            TouchBase.Check = false;
        }        
        
        //app  check
        if (Process_waiting == true){
            // TrueCheck 1 is a confirm. The purchase is sent once, then "StoreState" is read in
            // the same frame. If that state is not 2, 3 or 0, TrueCheck stays 1 and the check
            // repeats next frame.
            if (StoreMessagBase.TrueCheck == 1){
                if (InAppFlag){
                    InAppFlag   = false;
                    Send_GoldData();
                }
                // State 2 adds Volume to the saved gold, refreshes score type 2, resets the state
                // to 0, hides the loading display and shows message type 8. For example, 50000
                // saved plus 30000 gives 80000.
                if (PlayerPrefs.GetInt("StoreState") == 2){
                    StoreMessagBase.TrueCheck   = 0;                    
                    int gold                    = 0;                    
                    gold                        = EasySave.loadInt("Gold") + Volume;
                    EasySave.saveInt(gold, "Gold");
                    ScoreMg.Instance().Update_Score(2);
                    Process_waiting             = false;
                    InAppFlag       = false;
                    PlayerPrefs.SetInt("StoreState", 0);
                    InAppMGbase.Loading_ConnectMG.Update_Show(false);                    
                    StoreMessagBase.Update_MessageShow(true);
                    StoreMessagBase.Update_MessageType(8);
                    Debug.Log("Name : Gold" + Volume + " LastStage : " + EasySave.loadInt("StoryStage"));
                }
                else if (PlayerPrefs.GetInt("StoreState") == 3){
                    // State 3 ends the wait with message type 10 and gives no credit.
                    StoreMessagBase.TrueCheck   = 0;    
                    InAppFlag                   = false;
                    Process_waiting             = false;              
                    StoreMessagBase.Update_MessageShow(true);
                    StoreMessagBase.Update_MessageType(10);        
                    InAppMGbase.Loading_ConnectMG.Update_Show(false);                    
                }
                else if (PlayerPrefs.GetInt("StoreState") == 0){
                    // State 0 ends the wait quietly and sets "StoreTouch" to 1, the same key
                    // StoreTipMg sets when its tips are dismissed.
                    StoreMessagBase.TrueCheck   = 0;               
                    InAppFlag                   = false; 
                    Process_waiting             = false;        
                    InAppMGbase.Loading_ConnectMG.Update_Show(false);                    
                    PlayerPrefs.SetInt("StoreTouch", 1);
                }
            }
            else if (StoreMessagBase.TrueCheck == 2){
                // TrueCheck 2 cancels: the wait ends and the purchase is disarmed.
                StoreMessagBase.TrueCheck   = 0;       
                Process_waiting             = false;
                InAppFlag                   = false;
            }
            else {
                // While waiting, any other answer is reset to 0 every frame.
                StoreMessagBase.TrueCheck   = 0;           
            }
        }
    }
}
