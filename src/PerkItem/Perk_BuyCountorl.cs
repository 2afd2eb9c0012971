/*
 * Runs the buy/upgrade button for the selected perk. The content panel sets its item name, price,
 * lock flag and currency, and a touch opens a store message chosen by lock state and balance.
 * Update then polls that message for an answer. On confirmation it charges Cash or Gold, raises
 * the saved level, re-saves an equipped slot and asks PerkItems_ContentMG to redraw.
 * Process_waiting links the touch to the answer.
 */
using UnityEngine;
using System;

/// <summary>
/// 캐시 모드 인지, title과 price를 정하고 guild에서 버튼 누를시 연산 함수 처리하는 컨트롤러
/// </summary>
public class Perk_BuyCountorl : MonoBehaviour {
	public TouchCheck TouchBase;
	public Perk_SlotMg	PerkSlotMg;

	public UILabel	Labelbase;
	public Transform LabelTrans;
	public PerkItems_ContentMG PerkItemsContentMG;
	public StoreMessageMg	StoreMessagBase;

	public string nowItem;
	public bool IsCash;
	public int subIndex;
	public int ItemPrice;
	public bool Process_waiting;					//메시지 기다리는 체크
	public bool LockState;
	public UISprite ImageButtonBase;

	// Use this for initialization
	void Start () {
		TouchBase = transform.Find ("Image Button").GetComponent<TouchCheck> ();
		ImageButtonBase = transform.Find ("Image Button").GetComponent<UISprite> ();
		PerkSlotMg = GameObject.Find("Perk_Slot").GetComponent<Perk_SlotMg>();
		LabelTrans = transform.Find("BuyTex");
		Labelbase = LabelTrans.GetComponent<UILabel>();
		PerkItemsContentMG = GameObject.Find("#Content_ITEMS_PERK").GetComponent<PerkItems_ContentMG>();
		StoreMessagBase = GameObject.Find("#StageMessage").GetComponent<StoreMessageMg>();
	}

	public void Update_CashState(bool _temp){
		IsCash = _temp;
	}
	
	/// <summary>
	/// The lock flag only swaps the button sprite here. Calculate reads it and shows message type 4
	/// instead of a purchase prompt.
	/// </summary>
	public void Update_Price(int _Price, bool _Lcok){
		ItemPrice = _Price;
		LockState = _Lcok;
		if(LockState){
			ImageButtonBase.spriteName = "middle_slot_up_middle_off";
		}else{
			ImageButtonBase.spriteName = "middle_slot_up_middle_on";
		}
	}

	/// <summary>
	/// Level 0 means not yet bought, so the label reads BUY, and any higher level reads UPGRADE.
	/// Korean uses its own font at scale 15, other languages the alphabet font at 25.
	/// </summary>
	public void Update_Item(string _Name){
		nowItem = _Name;
		if(EasySave.loadInt(_Name + "_LV") == 0)
		{
			switch(Application.systemLanguage)
			{
			case SystemLanguage.Korean:
				Labelbase.font = Resources.Load ("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
				LabelTrans.localScale = new Vector3(15, 15, 1);
				Labelbase.text = "구입";
				break;
			case SystemLanguage.English:
				Labelbase.font = Resources.Load ("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				Labelbase.text = "BUY";
				LabelTrans.localScale = new Vector3(25, 25, 1);
				break;
			default:
				Labelbase.font = Resources.Load ("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				Labelbase.text = "BUY";
				LabelTrans.localScale = new Vector3(25, 25, 1);
				break;
			}
		}
		else
		{
			switch(Application.systemLanguage)
			{
			case SystemLanguage.Korean:
				Labelbase.font = Resources.Load ("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
				LabelTrans.localScale = new Vector3(15, 15, 1);
				Labelbase.text = "업그레이드";
				break;
			case SystemLanguage.English:
				Labelbase.font = Resources.Load ("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				Labelbase.text = "UPGRADE";
				LabelTrans.localScale = new Vector3(25, 25, 1);
				break;
			default:
				Labelbase.font = Resources.Load ("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				Labelbase.text = "UPGRADE";
				LabelTrans.localScale = new Vector3(25, 25, 1);
				break;
			}
		}
	}

	/// <summary>
	/// Hides the control by moving it to y = 10000 rather than disabling it, so Update keeps
	/// running; y = -25 puts it back.
	/// </summary>
	public void Update_Show(bool _switch){
		if(_switch) {
			gameObject.transform.localPosition= new Vector3(gameObject.transform.localPosition.x, -25, gameObject.transform.localPosition.z);
		}else{
			gameObject.transform.localPosition= new Vector3(gameObject.transform.localPosition.x, 10000, gameObject.transform.localPosition.z);
		}
	}
	
	/// <summary>
	/// Does nothing until Update_Item has set a name. Compares ItemPrice with the saved balance of
	/// the matching currency: an affordable price shows type 1, a cash shortfall type 3 and a gold
	/// shortfall type 2. Example: Gold 500 and price 300 gives type 1.
	/// </summary>
	public void Calculate() {
		int Price = 0;
		if(nowItem == null)
			return;

		if(LockState) {
			Process_waiting = true;
			StoreMessagBase.Update_MessageShow(true);
			StoreMessagBase.Update_MessageType(4);
		}else{
			if(IsCash){
				Price = EasySave.loadInt("Cash");
				if(ItemPrice <= Price)
				{
					Process_waiting = true;
					StoreMessagBase.Update_MessageShow(true);
					StoreMessagBase.Update_MessageType(1);
				}else{		//돈 없을때 퍼시브 구매
					Process_waiting = true;
					StoreMessagBase.Update_MessageShow(true);
					StoreMessagBase.Update_MessageType(3);
				}
			}else{	//아이템 구매
				Price = EasySave.loadInt("Gold");
				if(ItemPrice <= Price)
				{
					Process_waiting = true;
					StoreMessagBase.Update_MessageShow(true);
					StoreMessagBase.Update_MessageType(1);
				}else{		//돈 없을때 
					Process_waiting = true;
					StoreMessagBase.Update_MessageShow(true);
					StoreMessagBase.Update_MessageType(2);
				}
			}
		}
	}

	// Update is called once per frame
	private void Update () {
		if(TouchBase.Check){
			Calculate();
			TouchBase.Check = false;
		}
		
		// A TrueCheck of 1 runs the purchase and 2 ends the wait without one. Any other value is
		// reset to 0 and waiting continues. The balance is read again here, so Gold 500 and price
		// 300 saves Gold 200 and raises the level from, say, 1 to 2.
		if(Process_waiting){
			if(StoreMessagBase.TrueCheck == 1){
				StoreMessagBase.TrueCheck = 0;

				int _price = 0;
				string temp_str;
				if(IsCash){
					_price = EasySave.loadInt("Cash") - ItemPrice;
					EasySave.saveInt(_price, "Cash");
					ScoreMg.Instance().Update_Score(ScoreMg.SCORE_TYPE.CASH);			//Gold, Cash, HP
					temp_str = "Cash";
				}else{
					_price = EasySave.loadInt("Gold") - ItemPrice;
					EasySave.saveInt(_price, "Gold");
					ScoreMg.Instance().Update_Score(ScoreMg.SCORE_TYPE.GOLD);
					temp_str = "Gold";
				}
				Process_waiting = false;
				// The level is saved before Update_Item and the slot upgrade, so the label turns
				// to UPGRADE and the slot reads the new level's record.
				int level = EasySave.loadInt(nowItem+"_LV");
				level++;
				EasySave.saveInt(level, nowItem+"_LV");
				Update_Item(nowItem);
				#region Item_debug
				Debug.Log("Name : "+nowItem+", Level : "+ EasySave.loadInt(nowItem+"_LV")+",  Type : "+temp_str+",  LastStage : "+EasySave.loadInt("StoryStage"));
				#endregion
				// Only the first slot whose saved item matches is upgraded. Items_Slot keeps a
				// perk from being equipped in two slots.
				if(EasySave.loadString("PerkSlot01_Item") == nowItem)			// 아이템을 장착한 상태에서 업그레이드를 한경우
				{
					PerkSlotMg.PerkSlot01_Base.Upgrade_Item();
				} else if(EasySave.loadString("PerkSlot02_Item") == nowItem)
				{
					PerkSlotMg.PerkSlot02_Base.Upgrade_Item();
				} else if(EasySave.loadString("PerkSlot03_Item") == nowItem)
				{
					PerkSlotMg.PerkSlot03_Base.Upgrade_Item();
				}


				// Drag state is refreshed through the first slot. The panel is then rebuilt with
				// the new level, which hides the buy controls once the perk reaches max.
				PerkSlotMg.PerkSlot01_Base.Update_DragItemState();
				PerkItemsContentMG.Update_PerkItem(nowItem, subIndex);
			}else if(StoreMessagBase.TrueCheck == 2){
				StoreMessagBase.TrueCheck = 0;
				Process_waiting = false;
			}else{
				StoreMessagBase.TrueCheck = 0;
			}
		}
	}
}
