using UnityEngine;


/// <summary>
/// Buy button for a 10-pack or a 30-pack. Update polls a TouchCheck; on a touch, Calculate checks
/// the pack limit, the lock state and the balance, shows a matching store message and sets
/// Process_waiting. While waiting, Update reads the message's TrueCheck: 1 deducts the price from
/// the saved Cash or Gold, adds 10 or 30 to the saved counter, updates the score and refreshes the
/// content panel; 2 cancels. UseItems_ContentMG sets the price, item name and cash flag before
/// touches matter.
/// </summary>
public class Use_BuyCountorl : MonoBehaviour {

    /// <summary>
    /// Chooses the pack size, 10 or 30, used both by the limit check and by the counter update
    /// after purchase.
    /// </summary>
    public enum BuyType
    {
        buy10 = 0,
        buy30 = 1
    }
    /// <summary>
    /// Never assigned in this class, so its value comes from the serialized inspector data.
    /// </summary>
    public BuyType Mytype;
    public TouchCheck TouchBase;
    public Use_SlotMg UseSlotMg;

    public UILabel Labelbase;
    public Transform LabelTrans;

    public UseItems_ContentMG UseItemsContentMG;

    public StoreMessageMg StoreMessagBase;

    public string nowItem;
    public bool IsCash;
    public int subIndex;
    public int ItemPrice;

    /// <summary>
    /// True from the moment Calculate shows a message until Update receives reply 1 or 2.
    /// </summary>
    public bool Process_waiting;
    /// <summary>
    /// Set by Update_Price; the content panel passes false.
    /// </summary>
    public bool LockState;

    public UISprite ImageButtonBase;

    // Use this for initialization
    void Start()
    {
        TouchBase = transform.Find("Image Button").GetComponent("TouchCheck") as TouchCheck;
        ImageButtonBase = transform.Find("Image Button").GetComponent("UISprite") as UISprite;
        // Scene-wide lookups by object name; the content panel and message manager found here are
        // used on every purchase.
        UseSlotMg = GameObject.Find("Use_Slot").GetComponent("Use_SlotMg") as Use_SlotMg;


        LabelTrans = transform.Find("BuyTex");
        Labelbase = LabelTrans.GetComponent("UILabel") as UILabel;

        UseItemsContentMG = GameObject.Find("#Content_ITEMS_USE").GetComponent("UseItems_ContentMG") as UseItems_ContentMG;

        StoreMessagBase = GameObject.Find("#StageMessage").GetComponent("StoreMessageMg") as StoreMessageMg;
    }

    public void Update_CashState(bool _temp)
    {
        IsCash = _temp;
    }

    /// <summary>
    /// A locked control shows the "off" sprite and an unlocked one the "on" sprite.
    /// </summary>
    public void Update_Price(int _Price, bool _Lcok)
    {
        ItemPrice = _Price;
        LockState = _Lcok;

        if (LockState == true)
        {
            ImageButtonBase.spriteName = "middle_slot_up_middle_off";
        }
        else
        {
            ImageButtonBase.spriteName = "middle_slot_up_middle_on";
        }
    }

    /// <summary>
    /// Both pack types produce the same button label. Only the language matters: Korean uses the
    /// Korean font at scale 15, and all others use "BUY" in the Bebas font at scale 25.
    /// </summary>
    public void Update_Item(string _Name)
    {
        nowItem = _Name;

        switch (Mytype)
        {
            case BuyType.buy10:
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.Korean: // 한국어
                            {
                                Labelbase.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
                                LabelTrans.localScale = new Vector3(15.0f, 15.0f, 1.0f);
                                Labelbase.text = "구입";
                                break;
                            }
                        case SystemLanguage.English: // 미국
                            {
                                Labelbase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                                Labelbase.text = "BUY";
                                LabelTrans.localScale = new Vector3(25.0f, 25.0f, 1.0f);
                                break;
                            }
                        default:
                            {
                                Labelbase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                                Labelbase.text = "BUY";
                                LabelTrans.localScale = new Vector3(25.0f, 25.0f, 1.0f);
                                break;
                            }
                    }
                    break;
                }
            case BuyType.buy30:
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.Korean: // 한국어
                            {
                                Labelbase.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
                                LabelTrans.localScale = new Vector3(15.0f, 15.0f, 1.0f);
                                Labelbase.text = "구입";
                                break;
                            }
                        case SystemLanguage.English: // 미국
                            {
                                Labelbase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                                Labelbase.text = "BUY";
                                LabelTrans.localScale = new Vector3(25.0f, 25.0f, 1.0f);
                                break;
                            }
                        default:
                            {
                                Labelbase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                                Labelbase.text = "BUY";
                                LabelTrans.localScale = new Vector3(25.0f, 25.0f, 1.0f);
                                break;
                            }
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// Shows the control at y -64.5 or hides it at y 10000.
    /// </summary>
    public void Update_Show(bool _switch)
    {
        if (_switch == true)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, -64.5f, transform.localPosition.z);
        }
        else
        {
            transform.localPosition = new Vector3(transform.localPosition.x, 10000, transform.localPosition.z);
        }
    }

    /// <summary>
    /// Checks in this order: missing item (return with no message), pack limit (message 7), lock
    /// (message 4), then balance. For example, with Gold 500, price 300 and Basic_Graned_Num 985,
    /// buy10 reaches 995 and passes, so message 1 appears; buy30 reaches 1015 and gets message 7.
    /// </summary>
    public void Calculate()
    {
        int temp = 0;

        if (nowItem == null)
        {
            return;
        }



        // The cash flag chooses which saved counter the limit check reads.
        if (IsCash == true)
        {
            if (_BuyCheck_Cash() == false)
            {
                    StoreMessagBase.Update_MessageShow(true);
                    StoreMessagBase.Update_MessageType(7);
                    Process_waiting = true;
                return;
            }
        }
        else
        {
            if (_BuyCheck_Gold() == false)
            {
                StoreMessagBase.Update_MessageShow(true);
                StoreMessagBase.Update_MessageType(7);
                Process_waiting = true;
                return;
            }
        }

        // Every path that shows a message sets Process_waiting, so Update then waits for a reply
        // whatever the message type.
        if (LockState == true)
        {
            StoreMessagBase.Update_MessageShow(true);
            StoreMessagBase.Update_MessageType(4);

            Process_waiting = true;
            
        }
        else if (IsCash == true)
        {
            temp = EasySave.loadInt("Cash");

            // A price equal to the balance still counts as affordable. A shortfall gives message 3
            // for cash and message 2 for gold.
            if (ItemPrice <= temp)
            {
                
                Process_waiting = true;
                StoreMessagBase.Update_MessageShow(true);
                StoreMessagBase.Update_MessageType(1);
            }
            else
            {
                Process_waiting = true;
                StoreMessagBase.Update_MessageShow(true);
                StoreMessagBase.Update_MessageType(3);
            }
        }
        else
        {
            temp = EasySave.loadInt("Gold");

            if (ItemPrice <= temp)
            {
                Process_waiting = true;
                StoreMessagBase.Update_MessageShow(true);
                StoreMessagBase.Update_MessageType(1);
            }
            else
            {
                Process_waiting = true;
                StoreMessagBase.Update_MessageShow(true);
                StoreMessagBase.Update_MessageType(2);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The touch flag is cleared after Calculate, so one touch causes one Calculate.
        if (TouchBase.Check == true)
        {
            Calculate();
            TouchBase.Check = false;
        }

        if (Process_waiting == true)
        {
            // TrueCheck is reset to 0 before the purchase runs, so the same reply is never handled
            // twice.
            if (StoreMessagBase.TrueCheck == 1)
            {
                StoreMessagBase.TrueCheck = 0;
                int temp = 0;
                string TypeName;
                if (IsCash == true)
                {
                    // The balance is read again at confirmation time; for example, Cash 100 and
                    // price 30 saves 70.
                    temp = EasySave.loadInt("Cash") - ItemPrice;
                    EasySave.saveInt(temp, "Cash");
                    // The score update gets 1 for a cash purchase and 2 for a gold purchase.
                    ScoreMg.Instance().Update_Score(1);
                    _Update_BuyCash();
                    TypeName = "Cash";
                }
                else
                {
                    temp = EasySave.loadInt("Gold") - ItemPrice;
                    EasySave.saveInt(temp, "Gold");
                    ScoreMg.Instance().Update_Score(2);
                    _Update_BuyGold();
                    TypeName = "Gold";
                }
                // Cleared before the refresh, so the refresh cannot start another purchase.
                Process_waiting = false;

                // Rebuilds the panel with this control's item name, so both buy controls get their
                // prices and counters again.
                UseItemsContentMG.Update_UseItem(nowItem, subIndex);
                switch (Mytype)
                {
                    case Use_BuyCountorl.BuyType.buy10:
                        {
                            // The level field is always logged as 0.
                            Debug.Log("Name : " + nowItem + "_10 , Level : " + 0 + ",  Type : " + TypeName + ",  LastStage : " + EasySave.loadInt("StoryStage"));
                            break;
                        }
                    case Use_BuyCountorl.BuyType.buy30:
                        {
                            Debug.Log("Name : " + nowItem + "_30 , Level : " + 0 + ",  Type : " + TypeName + ",  LastStage : " + EasySave.loadInt("StoryStage"));
                            break;
                        }
                }
            }
            else if(StoreMessagBase.TrueCheck == 2)
            {
                StoreMessagBase.TrueCheck = 0;
                Process_waiting = false;
            }
            else
            {
                // Any other reply is reset to 0 and the control keeps waiting.
                StoreMessagBase.TrueCheck = 0;
            }
        }
    }

    /// <summary>
    /// A negative saved counter is treated as 0 before the pack size is added; for example, -1 with
    /// buy10 saves 10.
    /// </summary>
    void _Update_BuyCash()
    {
        int temp = 0;
        switch (Mytype)
        {
            case Use_BuyCountorl.BuyType.buy10:
                {
                    temp = EasySave.loadInt("Ultra_Graned_Num");
                    if(temp < 0)
                    {
                        temp = 0;
                    }
                    temp = temp + 10;
                    EasySave.saveInt(temp, "Ultra_Graned_Num");
                    break;
                }
            case Use_BuyCountorl.BuyType.buy30:
                {
                    temp = EasySave.loadInt("Ultra_Graned_Num");
                    if (temp < 0)
                    {
                        temp = 0;
                    }
                    temp = temp + 30;
                    EasySave.saveInt(temp, "Ultra_Graned_Num");
                    break;
                }
        }
    }
    /// <summary>
    /// Gold purchases add to "Basic_Graned_Num" under the same rules that cash purchases use for
    /// "Ultra_Graned_Num".
    /// </summary>
    void _Update_BuyGold()
    {
        int temp = 0;
        switch (Mytype)
        {
            case Use_BuyCountorl.BuyType.buy10:
                {
                    temp = EasySave.loadInt("Basic_Graned_Num");
                    if (temp < 0)
                    {
                        temp = 0;
                    }
                    temp = temp + 10;
                    EasySave.saveInt(temp, "Basic_Graned_Num");
                    break;
                }
            case Use_BuyCountorl.BuyType.buy30:
                {
                    temp = EasySave.loadInt("Basic_Graned_Num");
                    if (temp < 0)
                    {
                        temp = 0;
                    }
                    temp = temp + 30;
                    EasySave.saveInt(temp, "Basic_Graned_Num");
                    break;
                }
        }
    }
    /// <summary>
    /// Adds the pack size to the saved counter without clamping negatives; for example, -1 with
    /// buy10 gives 9.
    /// </summary>
    bool _BuyCheck_Gold()
    {
        int temp = 0;
        switch (Mytype)
        {
            case Use_BuyCountorl.BuyType.buy10:
                {
                    temp = EasySave.loadInt("Basic_Graned_Num") + 10;
                    break;
                }
            case Use_BuyCountorl.BuyType.buy30:
                {
                    temp = EasySave.loadInt("Basic_Graned_Num") + 30;
                    break;
                }
        }

        // Exactly 999 is allowed: 989 + 10 passes, while 990 + 10 fails.
        if(temp > 999)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Same limit rule as _BuyCheck_Gold, but it reads the counter that cash purchases update.
    /// </summary>
    bool _BuyCheck_Cash()
    {
        int temp = 0;
        switch (Mytype)
        {
            case Use_BuyCountorl.BuyType.buy10:
                {
                    temp = EasySave.loadInt("Ultra_Graned_Num") + 10;
                    break;
                }
            case Use_BuyCountorl.BuyType.buy30:
                {
                    temp = EasySave.loadInt("Ultra_Graned_Num") + 30;
                    break;
                }
        }

        if (temp > 999)
        {
            return false;
        }
        return true;
    }
}
