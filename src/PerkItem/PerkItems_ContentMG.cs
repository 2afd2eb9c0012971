/*
 * Refreshes the perk shop's detail panel for one perk: it reads the saved level, picks the current
 * and next level records from XMLLoad's ItemsDatas, and passes them to the icon, the board, the
 * slot manager, the price display and the buy control. Child components are looked up by name in
 * Start, so Update_PerkItem must not run before that. Perk_BuyCountorl calls Update_PerkItem again
 * after a purchase so the panel shows the new level.
 */
using UnityEngine;

/// <summary>
/// 페이지 갱신시 PerkItems_PageMG에서 호출.
/// 서브메뉴의 객체들을 갱신시키는 곳
/// </summary>
public class PerkItems_ContentMG : MonoBehaviour {
	public Perk_Item	PerkItemBase;
	public Items_BoabrdMg	ItemsBoabrdMg;
	public BuyMg	BuyMgBase;
	public CItems	NowItem;
	public CItems	NextItem;
	public Perk_BuyCountorl PerkBuyBase;
	public Perk_SlotMg ItemsSlotMg;
	public int subIndex = 0;
	public ExplanationBase ExplanationBaseMg;
	// Use this for initialization
	void Start () {
		PerkItemBase = transform.Find("Perk_Item").GetComponent<Perk_Item>();
		ItemsBoabrdMg = transform.Find("Board").GetComponent<Items_BoabrdMg>();
		BuyMgBase = transform.Find("Perk_Gold").GetComponent<BuyMg>();
		BuyMgBase.Init();
		PerkBuyBase = transform.Find("Calculation").GetComponent<Perk_BuyCountorl>();
		ItemsSlotMg = transform.Find("Perk_Slot").GetComponent<Perk_SlotMg>();
		ExplanationBaseMg = transform.Find("Explanation").GetComponent<ExplanationBase>();
	}

	//서브메뉴가 전환됬을때
	public void Update_SubCatalogIndex(int _index) {
		
		PerkItemBase.Update_Altas();
	}

	/// <summary>
	/// Updates the item.
	/// 아이템이름, 서브인덱스
	/// </summary>
	/// <param name="_name">_name.</param>
	/// <param name="_subIndex">_sub index.</param>
	public void Update_PerkItem(string _name, int _subIndex) {
		bool  nextCheck = false;
		bool  maxCheck = false;
		bool  Clone_Cheack = false;
		subIndex = _subIndex;
		// Both buy controls are shown first, so controls hidden for a maxed perk reappear when a
		// perk below max is picked.
		BuyMgBase.Update_Show(true);
		PerkBuyBase.Update_Show(true);		//구매버튼 보이기
		
		// Names not listed here leave the explanation panel as it was.
		switch(_name)
		{ 
		case "Increase_HP":
			ExplanationBaseMg.Update_Explanation(6);
			break;
		case "Increase_Attack":
			ExplanationBaseMg.Update_Explanation(7);
			break;
		case "Auto_Reload":
			ExplanationBaseMg.Update_Explanation(8);
			break;
		case "Infinit_Bullet":
			ExplanationBaseMg.Update_Explanation(9);
			break;
		case "Increase_Headshot_Damage":
			ExplanationBaseMg.Update_Explanation(10);
			break;
		case "Increase_Critical_Percent":
			ExplanationBaseMg.Update_Explanation(11);
			break;
		}

		// Records are keyed name_level. Example: Increase_HP_LV = 2 with Increase_HP_3 present
		// gives Now = Increase_HP_2, Next = Increase_HP_3 and the level 3 price. If Increase_HP_3
		// is missing, the perk is at max. At level 0 the level 1 record is shown with its own
		// price.
		if(EasySave.loadInt(_name + "_LV") == 0){
			NowItem = XMLLoad.Instance().ItemsDatas[_name+"_"+1];
			NextItem = null;
			nextCheck = false;
		}else if(!XMLLoad.Instance().ItemsDatas.ContainsKey(_name+"_"+(EasySave.loadInt(_name + "_LV")+1))){
			NowItem = XMLLoad.Instance().ItemsDatas[_name+"_"+EasySave.loadInt(_name + "_LV")];
			NextItem = null;
			maxCheck = true;
		}else{
			int now_level = EasySave.loadInt(_name + "_LV");
			NowItem = XMLLoad.Instance().ItemsDatas[_name+"_"+now_level];
			now_level++;
			NextItem = XMLLoad.Instance().ItemsDatas[_name+"_"+now_level];
			nextCheck = true;
		}
		PerkItemBase.Update_Item(NowItem.m_Name);
		// Clone_Cheack stays false, so calls made here draw the buy button with its unlocked
		// sprite.
		PerkItemBase.Update_Label (NowItem.m_Name, Clone_Cheack);
		ItemsBoabrdMg.UpdateItem(NowItem, NextItem);
		ItemsSlotMg.Update_ItemName(NowItem.m_Name, subIndex);

		
		// Cash perks pass 2 to BuyMg.Update_Price and other currencies pass 1. At max level both
		// price displays are hidden instead.
		if(NowItem.m_Currency == CItems.Currency.cash)
		{
			if(nextCheck){
				BuyMgBase.Update_Price(2, NextItem.m_price);
				PerkBuyBase.Update_Price(NextItem.m_price, Clone_Cheack);
			}else if(maxCheck){
				BuyMgBase.Update_Show(false);
				PerkBuyBase.Update_Show(false);
			}else{
				BuyMgBase.Update_Price(2, NowItem.m_price);
				PerkBuyBase.Update_Price(NowItem.m_price, Clone_Cheack);
			}
		}else{
			
			if(nextCheck){
				BuyMgBase.Update_Price(1, NextItem.m_price);
				PerkBuyBase.Update_Price(NextItem.m_price, Clone_Cheack);
			}else if(maxCheck){
				BuyMgBase.Update_Show(false);
				PerkBuyBase.Update_Show(false);
			}else{
				BuyMgBase.Update_Price(1, NowItem.m_price);
				PerkBuyBase.Update_Price(NowItem.m_price, Clone_Cheack);
			}
		}

		PerkBuyBase.Update_Item(NowItem.m_Name);

		// Calculate and the purchase step in Perk_BuyCountorl read this flag to decide whether
		// Cash or Gold is charged.
		if(NowItem.m_Currency == CItems.Currency.cash){
			PerkBuyBase.Update_CashState(true);
		}else{
			PerkBuyBase.Update_CashState(false);
		}
	}

	// Update is called once per frame
	private void Update () {
		
	}
}
