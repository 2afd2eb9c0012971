/*
 * Drives the fund buy button and the purchase wait that follows it. Each frame, Update turns a
 * touch into Calculate, which checks the cash limit and lock state and opens a store message.
 * Process_waiting then keeps Update polling the message's TrueCheck answer and the "StoreState"
 * preference. When a cash item is confirmed, Send_CashData starts an in-app purchase, and when
 * StoreState reads 2, the stored Volume is added to the saved Cash or Gold balance. Update_Volume,
 * Update_CashState and Update_Item must be called first, so that Volume, IsCash and nowItem
 * describe the shown item.
 */
using UnityEngine;

public class Fund_BuyCountorl : MonoBehaviour
{
    public  TouchCheck              TouchBase;

    public  UILabel                 Labelbase;
    public  Transform               LabelTrans;

    
    public  StoreMessageMg          StoreMessagBase;
    public  string                  nowItem;    
    public  bool                    IsCash;
    
    public  int                     subIndex;
    public  int                     Volume;
    public  bool                    Process_waiting;

    public  bool                    LockState;
    
    public  UISprite                ImageButtonBase; //BackgroundSprite
    public  InAppMG                 InAppMGbase;

    public bool                      InAppFlag;

    
    void Start ()
    {
        ImageButtonBase                 = transform.Find("Image Button").GetComponent("UISprite") as UISprite;
        TouchBase                       = transform.Find("Image Button").GetComponent("TouchCheck") as TouchCheck;

        LabelTrans                      = transform.Find("BuyTex");
        Labelbase                       = LabelTrans.GetComponent("UILabel") as UILabel;        
        // Both managers are found by global object name, so objects named "#StageMessage" and
        // "#InAppMG" must exist when Start runs.
        StoreMessagBase                 = GameObject.Find("#StageMessage").GetComponent("StoreMessageMg") as StoreMessageMg;
        InAppMGbase                     = GameObject.Find("#InAppMG").GetComponent("InAppMG") as InAppMG;
    }
   


    public void Update_CashState(bool _temp)
    {
        IsCash = _temp;
    }

    public void Update_Volume(int _Price)
    {        
        Volume = _Price;        
        // The button sprite is reset to its active look whenever a new item's volume is set.
        ImageButtonBase.spriteName = "middle_slot_up_middle_on";
    }

    public void Update_Item(string _Name)
    {
        nowItem = _Name;
        switch(Application.systemLanguage)
        {
            case SystemLanguage.Korean:
                Labelbase.font        = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;                
                LabelTrans.localScale = new Vector3(18f, 18f, 1f);
                Labelbase.text        = "구입";
                break;

            case SystemLanguage.English:
                Labelbase.font        = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                Labelbase.text        = "BUY";
                LabelTrans.localScale = new Vector3(25f, 25f, 1f);
                break;

            default:
                Labelbase.font        = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                Labelbase.text        = "BUY";
                LabelTrans.localScale = new Vector3(25f, 25f, 1f);
                break;
        }  
	}

    public void Update_Show(bool _switch)
    {
        if (_switch)
        {
            // The button is shown at y = -25. Hiding moves it to y = 10000 instead of deactivating
            // it, so Update keeps running.
            transform.localPosition = new Vector3(transform.localPosition.x, -25f, transform.localPosition.z);
        }
        else
        {
            transform.localPosition = new Vector3(transform.localPosition.x, 10000f, transform.localPosition.z);
        }
    }

    public void Calculate()
    {     

        bool   f             = false;
        int    temp          = 0;
      

        // No item has been set through Update_Item yet, so there is nothing to buy.
        if(nowItem == null)
        {
            return;
        }

        // Cash purchases are refused up front when they would push the balance past 9999999 (see
        // Limit_CashCheck).
        if (IsCash && !(Limit_CashCheck()))
        {
            Process_waiting = true;
            StoreMessagBase.Update_MessageShow(true);
            StoreMessagBase.Update_MessageType(6);
            return;
        }
      

        // While locked, only message 4 is shown. Process_waiting still lets Update clear the state
        // once the message is answered.
        if (LockState)
        {
            Process_waiting = true;
            StoreMessagBase.Update_MessageShow(true);
            StoreMessagBase.Update_MessageType(4);
        }
        else
        {

           // Only cash items open message 9 and set InAppFlag, so the next confirmation sends the
           // purchase. An unlocked non-cash item gets no message here.
           if(IsCash)
            {
                temp = EasySave.loadInt("Cash");
                
                Process_waiting = true;
                StoreMessagBase.Update_MessageShow(true);
                StoreMessagBase.Update_MessageType(9);
                
                InAppFlag = true;
            }
        }       
    }

    private bool Limit_CashCheck()
    {
        // Example: saved Cash 9999900 plus Volume 300 is 10000200, which is above 9999999, so the
        // check fails and Calculate shows message 6.
        if( EasySave.loadInt("Cash") + Volume > 9999999)
        {
            return false;
        }

        return true;
    }

    private bool Limit_GoldCheck()
    {
        // Same test against the gold limit of 999999999.
        if (EasySave.loadInt("Gold") + Volume > 999999999)
        {
            return false;
        }

        return true;
    }
   
    /// <summary>
    /// Turns a purchase result into StoreState. Select 1 stores 2, which Update treats as success
    /// and uses to credit Volume. Any other value stores 0, which ends the wait without crediting.
    /// </summary>
    public void InAPP_Cash(int Select)
    {
        if (Select == 1)
        {       
            PlayerPrefs.SetInt("StoreState", 2);
            
        
        }
        else
        {
            PlayerPrefs.SetInt("StoreState", 0);
        }
   
    }

    public void Send_CashData()
    {
        // Maps the fund volume to a purchase index from 1 to 8; for example, Volume 800 sends 3. A
        // volume not listed sends no purchase request.
        switch(Volume)
        {
            case 100:
                InAppMGbase.Purchase_InAppCash(1);
                break;

            case 300:
                InAppMGbase.Purchase_InAppCash(2);
                break;

            case 800:
                InAppMGbase.Purchase_InAppCash(3);
                break;

            case 2000:
                InAppMGbase.Purchase_InAppCash(4);
                break;

            case 5000:                
                InAppMGbase.Purchase_InAppCash(5);
                break;

            case 15000:
                InAppMGbase.Purchase_InAppCash(6);
                break;

            case 35000:
                InAppMGbase.Purchase_InAppCash(7);
                break;

            case 80000:
                InAppMGbase.Purchase_InAppCash(8);
                break;
        }
    }

    // Update is called once per frame
    void Update ()
    {

        // The touch flag is cleared after Calculate, so one tap triggers one check.
        if (TouchBase.Check)
        {
            Calculate();
            TouchBase.Check = false;
        }
        if(Process_waiting)
        {
            if(StoreMessagBase.TrueCheck == 1)
            {
                // InAppFlag is cleared before sending, so the purchase request goes out only once
                // even when this branch is polled on later frames.
                if(InAppFlag)
                {
                    InAppFlag = false;
                    Send_CashData();
                }

                
                // StoreState is read in the same frame as Send_CashData. While it holds a value
                // other than 2, 3 or 0, TrueCheck stays 1 and Process_waiting stays set, so this
                // block is re-checked every frame until the value changes.
                if(PlayerPrefs.GetInt("StoreState") == 2)
                {
                    StoreMessagBase.TrueCheck = 0;
                 
                    int temp = 0;

                    if(IsCash)
                    {
                        // Credits by adding Volume to the saved value (for example, Cash 500 plus
                        // Volume 300 saves 800), then calls ScoreMg with 1 for cash or 2 for gold.
                        temp = EasySave.loadInt("Cash") + Volume;
                        EasySave.saveInt(temp, "Cash");
                        ScoreMg.Instance().Update_Score(1);
                    }
                    else
                    {
                        temp = EasySave.loadInt("Gold") + Volume;
                        EasySave.saveInt(temp, "Gold");
                        ScoreMg.Instance().Update_Score(2);
                    }
                    
                    InAppFlag = false;
                    Process_waiting = false;
                    // StoreState is reset so that a later purchase does not reuse this result.
                    PlayerPrefs.SetInt("StoreState", 0);

                    StoreMessagBase.Update_MessageShow(true);
                    StoreMessagBase.Update_MessageType(8);
                    InAppMGbase.Loading_ConnectMG.Update_Show(false);
                    Debug.Log("Name : Fund" + Volume + " LastStage : " + EasySave.loadInt("StoryStage"));
                }
                else if(PlayerPrefs.GetInt("StoreState")  == 3)
                {
                    // StoreState 3 ends the wait with message 10 and no credit.
                    StoreMessagBase.TrueCheck = 0;                    
                    InAppFlag = false;
                    Process_waiting = false;
                    StoreMessagBase.Update_MessageShow(true);
                    StoreMessagBase.Update_MessageType(10);
                    InAppMGbase.Loading_ConnectMG.Update_Show(false);
                }
                
                else if(PlayerPrefs.GetInt("StoreState") == 0)
                {
                    StoreMessagBase.TrueCheck = 0;                    
                    InAppFlag = false;
                    Process_waiting = false;
                    InAppMGbase.Loading_ConnectMG.Update_Show(false);
                    // StoreState 0 ends the wait with no message and sets the StoreTouch
                    // preference to 1.
                    PlayerPrefs.SetInt("StoreTouch", 1);
                 
                }
             
                
            }
            else if(StoreMessagBase.TrueCheck  == 2)
            {
                // TrueCheck 2 drops the wait and any pending purchase flag.
                StoreMessagBase.TrueCheck = 0;
                Process_waiting = false;
                InAppFlag = false;
            }
            else
            {
                // Any other TrueCheck value is reset to 0 while Process_waiting stays set, so
                // polling continues.
                StoreMessagBase.TrueCheck = 0;
            }
        }
	}
}
