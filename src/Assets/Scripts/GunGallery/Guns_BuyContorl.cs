/*
 * Drives the buy or upgrade button of the gun shop. A touch on the button runs Calculate, which
 * checks lock state, currency and level, then opens a store message of a chosen type and sets
 * Process_waiting. While waiting, Update polls the message's TrueCheck. A value of 1 pays the
 * price, raises the saved level and refreshes the label, the equipped slots and the content list;
 * 2 cancels. Outside code pushes price, lock state, currency and item name in through the Update_
 * methods, and Init must run before any of them.
 */
using System;
using UnityEngine;

public class Guns_BuyContorl : MonoBehaviour
{
	public TouchCheck TouchBase         ; //구매 버튼에 대한 TouchCheck 컴포넌트
	public Guns_SlogMG GunsSlogMG       ; // 기어슬롯에 대한 매니저.
	
	public UILabel Labelbase            ; //Buy 라벨에 대한 컴포넌트입니다.
	public Transform LabelTrans         ; //// Buy 라벨에 대한 트랜스폼입니다.
	public Guns_ContentMG GunsContentMG ; //건스 컨텐츠 매니저에 대한 컴포넌트입니다.
    public StoreMessageMg StoreMessagBase; // 상점 메세지에 대한 컴포넌트입니다.

	public string nowItem               ; // 매니저에서 Update_Item의 인자로 넘겨준 해당하는 객체의 이름 값이 들어 있습니다.
	/// <summary>
	/// Loaded once in Init. Calculate stops a purchase when the saved level is already at or above
	/// it.
	/// </summary>
	public int MaxLavel                 ; //해당 아이템 최대 레벨 수치 값입니다.

	public bool IsCash                  ; // 매니저에서 캐쉬를 사용할지 골드를 사용할지를 판단하는 불값입니다.
    public int subIndex                 ;
	public int ItemPrice                ; // 아이템 가격입니다.
	/// <summary>
	/// Every branch of Calculate that opens a message sets it. Only a TrueCheck of 1 or 2 clears
	/// it.
	/// </summary>
	public bool Process_waiting         ; // 구입 처리 판단을 위한 불값입니다.

	public bool LockState               ; //잠금상태에 대한 불값입니다.
    public UISprite ImageButtonBase     ; //버튼 자체에 대한 스프라이트 컴포넌트입니다.

    public StoreTipMg StoreTipMgBase    ;

	public void Init()
	{
		TouchBase = transform.Find("Image Button").GetComponent("TouchCheck") as TouchCheck;
        ImageButtonBase = transform.Find("Image Button").GetComponent("UISprite") as UISprite;

        GunsSlogMG = GameObject.Find("Guns_Slot").GetComponent("Guns_SlogMG") as Guns_SlogMG;

		LabelTrans = transform.Find("BuyTex");
		Labelbase = LabelTrans.GetComponent("UILabel") as UILabel;
		MaxLavel = EasySave.loadInt("GunsMaxItem");

		GunsContentMG = GameObject.Find("#Content_GUNS").GetComponent("Guns_ContentMG") as Guns_ContentMG;
		StoreMessagBase = GameObject.Find("#StageMessage").GetComponent("StoreMessageMg") as StoreMessageMg;

        StoreTipMgBase = GameObject.Find("09 StoreTip").GetComponent("StoreTipMg") as StoreTipMg;
	}

	public void Update_CashState(bool _temp)
	{
		IsCash = _temp;
	}

    public void Update_SubIndex(int _index)
    {
        subIndex = _index;
    }

	/// <summary>
	/// Also picks the button sprite: the off name when locked, the on name otherwise.
	/// </summary>
	public void Update_Price(int _Price, bool _Lcok)
	{
		ItemPrice = _Price;
		LockState = _Lcok;

        if (LockState)
        {
            ImageButtonBase.spriteName = "middle_slot_up_middle_off";
        }
        else
        {
            ImageButtonBase.spriteName = "middle_slot_up_middle_on";
        }
	}


	public void Update_Item(string _Name)
	{
		nowItem = _Name;

		// A saved level of 0 means the item is not owned yet, so the label reads buy; any other
		// level reads upgrade. Korean gets the Korean font at scale 15; every other language gets
		// the alphabet font at scale 25.
		if(EasySave.loadInt(_Name + "_LV") == 0)
		{
            switch (Application.systemLanguage)
            {
                case SystemLanguage.Korean:
					Labelbase.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
					LabelTrans.localScale = new Vector3(15f,15f,1f);
                    Labelbase.text = "구입";
                    break;
                case SystemLanguage.English:
                    Labelbase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                    Labelbase.text = "BUY";
					LabelTrans.localScale = new Vector3(25f,25f,1f);
                    break;

                default:
                    Labelbase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                    Labelbase.text = "BUY";
					LabelTrans.localScale = new Vector3(25f,25f,1f);
                    break;
            }
		}
		else
		{
            switch (Application.systemLanguage)
            {
                case SystemLanguage.Korean:
					Labelbase.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
					LabelTrans.localScale = new Vector3(15f,15f,1f);
                    Labelbase.text = "업그레이드";
                    break;
                case SystemLanguage.English:
                    Labelbase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                    Labelbase.text = "UPGRADE";
					LabelTrans.localScale = new Vector3(25f,25f,1f);
                    break;

                default:
                    Labelbase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                    Labelbase.text = "UPGRADE";
					LabelTrans.localScale = new Vector3(25f,25f,1f);
                    break;
            }
		}
	}

	public void Update_Show(bool _switch)
	{
		if(_switch)
		{
			// Shown at a fixed y of -59.4599. Hiding moves it to y 10000 instead of disabling the
			// object.
			transform.localPosition = new Vector3(transform.localPosition.x, -59.4599f, transform.localPosition.z);
		}
		else
		{
           transform.localPosition = new Vector3(transform.localPosition.x, 10000f, transform.localPosition.z);

		}
	}


	public void Calculate()
	{
		int myScore = EasySave.loadInt(nowItem + "_LV") ;
		int TotalScore = 0;

        //만일 해당 아이템이 업그레이드만 되고 잠금해제가 없을 경우는 이것을 탈출 외부에서 이미 프로세스 처리를 했을 경우이다.
        if (myScore >= 1 && IsCash)
        {
            return;
        }

        if (nowItem == null || myScore >= MaxLavel)
        {
            return;
        }

		// Message types are 4 locked, 1 enough money, 3 not enough cash and 2 not enough gold. For
		// example, a price of 500 with 400 gold opens type 2.
		if(LockState)
		{	//잠금 상태 일때 동작
			Process_waiting = true;
			StoreMessagBase.Update_MessageShow(true);
			StoreMessagBase.Update_MessageType(4);
		}
		else
		{ //잠금 상태가 아니라면 동작
			if(IsCash)
			{ //캐쉬 구입일 경우 동작
				TotalScore = EasySave.loadInt("Cash");

				if(ItemPrice <= TotalScore)
				{ // 돈이 충분 한지 결정

                    Process_waiting = true;
					StoreMessagBase.Update_MessageShow(true);
                    StoreMessagBase.Update_MessageType(1);

				}
				else
				{ //돈이 충분하지 않을 시

                    Process_waiting = true;
                    StoreMessagBase.Update_MessageShow(true);
					StoreMessagBase.Update_MessageType(3);
				}
			}
			else
			{ //골드 구입일 경우 동작
				TotalScore = EasySave.loadInt("Gold");
				if(ItemPrice <= TotalScore)
				{//돈이 충분 한지 결정
					Process_waiting = true;
					StoreMessagBase.Update_MessageShow(true);
					StoreMessagBase.Update_MessageType(1);
				}
				else
				{ //돈이 충분하지 않을 시
					Process_waiting = true;
					StoreMessagBase.Update_MessageShow(true);
					StoreMessagBase.Update_MessageType(2);
				}
			}
		}
	}



	void Update()
	{
		if(TouchBase.Check)
		{	//터치가 되었을 경우 계산 체크를 한다.
			Calculate();
			// Cleared after Calculate, so one touch triggers one check.
			TouchBase.Check = false;
		}

		if(Process_waiting)
		{
            // The store message writes TrueCheck. Any value other than 1 or 2 is reset to 0 while
            // the purchase stays pending.
            if (StoreMessagBase.TrueCheck == 1)
            { //실제 결제를 처리 하는 부분
                StoreMessagBase.TrueCheck = 0;
                int Total = 0;
                string CashType;
                if (IsCash)
                {
					// With 1200 cash and a price of 500, 700 is saved back.
					Total = EasySave.loadInt("Cash") - ItemPrice;
					EasySave.saveInt(Total, "Cash");

					ScoreMg.Instance().Update_Score(1);

                    CashType = "Cash";
					
                }
                else
                { //골드일 경우
					Total = EasySave.loadInt("Gold") - ItemPrice;
					EasySave.saveInt(Total, "Gold");
					ScoreMg.Instance().Update_Score(2);
					
                    CashType = "Gold";
                }

                Process_waiting = false;


                int temp = EasySave.loadInt(nowItem + "_LV");

                // On an item's first purchase, GunItemCount counts up to 3, so only the first
                // three such purchases show the equip tip.
                if (temp == 0)
                {
                    int tempCount = EasySave.loadInt("GunItemCount");

                    if (tempCount < 3)
                    {
                        tempCount += 1;
                        StoreTipMgBase.Show_TipEquip();
                        EasySave.saveInt(tempCount, "GunItemCount");
                    }
                }

                // The level is raised only after the tip check, so temp == 0 above still means a
                // first purchase.
                temp += 1;
                EasySave.saveInt(temp, nowItem + "_LV");

                Debug.Log("Name : " + nowItem + ", Level : " + EasySave.loadInt(nowItem + "_LV") + ",  Type : " + CashType + ",  LastStage : " + EasySave.loadInt("StoryStage"));


                // 해당 장비를 업그레이드 했을 경우. 장착을 안했기 때문에 업그레이드 된 것은 변하지 않는다.
                Update_Item(nowItem);
                // 장착이 되어 있을 경우 업그레이드 함과 동시에 해당 장소의 스프라이트 수치를 갱신해준다.
                if (EasySave.loadString("Slot01_Item") == nowItem)
                {
                    GunsSlogMG.GunsSlot01_Base.Upgrade_Item();
                }
                else if (EasySave.loadString("Slot02_Item") == nowItem)
                {
					GunsSlogMG.GunsSlot02_Base.Upgrade_Item();
                }
                GunsSlogMG.GunsSlot01_Base.Update_DragItemState();

                GunsContentMG.Update_GunsItem(nowItem, subIndex);

            }
            else if (StoreMessagBase.TrueCheck == 2)
            {
                StoreMessagBase.TrueCheck = 0;
                Process_waiting = false;
            }
            else
            {
                StoreMessagBase.TrueCheck = 0;
            }
        }
	}

}
