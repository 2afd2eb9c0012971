/*
 * Shows a tutorial overlay in the store, made of five tip sprites, a touch catcher and two groups
 * of localized labels. Start localizes every label from the system language, then shows the
 * overlay only when the saved "NowStage" is below 2. It records the result in the PlayerPrefs keys
 * "MessageShowCheck" and "StoreTouch", and Gold_BuyCountorl also writes "StoreTouch". A touch on
 * the catcher hides the whole overlay and updates both keys. Shown and hidden states differ only
 * in whether the children sit at fixed positions or at y 10000.
 */
using UnityEngine;

public class StoreTipMg : MonoBehaviour {

	
	/// <summary>
	/// Touch catcher on "_Touch_Base". Update polls and clears its Check flag.
	/// </summary>
	public  TouchCheck  TouchCheckBase;
	public  Transform   TouchTrans;
	
	/// <summary>
	/// Saved "NowStage" read in Start. It is used only to decide whether the first tip appears.
	/// </summary>
	public  int         nowStage;
	/// <summary>
	/// This is set by Show_TipEquip.
	/// </summary>
	public  bool        TipEquipCheck;
	
	/// <summary>
	/// Five tip sprites placed by Show_FristTip. Only Tip_equipTrans is also moved by
	/// Show_TipEquip.
	/// </summary>
	public  Transform   Tip_buyTrans;
	public  Transform   Tip_equipTrans;
	public  Transform   Tip_exitTrans;
	public  Transform   Tip_playTrans;
	public  Transform   Tip_selectTrans;

	/// <summary>
	/// Parent "Local" of the buy, exit, play and select labels, moved as one group.
	/// </summary>
	private Transform   LocalTrans;
	/// <summary>
	/// Parent "Local_Qeuip" of the equip label. It is kept separate so the equip tip can show its
	/// label alone.
	/// </summary>
	private Transform   LocalQuipTrans;
	
	private Transform   BuyLabelTrans;
	private UILabel     BuyLabelBase;
	
	private Transform   ExitLabelTrans;
	private UILabel     ExitLabelBase;

	private Transform   PlayLabelTrans;
	private UILabel     PlayLabelBase;
	
	private Transform   SelectLabelTrans;
	private UILabel     SelectLabelBase;
    /// <summary>
    /// The equip label sits under LocalQuipTrans, not LocalTrans.
    /// </summary>
    private Transform   EquipLabelTrans;
    private UILabel     EquipLbaelBase;
	
	void Start () {
		// Each lookup below needs the named child to exist. A missing one leaves a null, and the
		// next member access on it throws.
		LocalTrans           = transform.Find("Local");
		BuyLabelTrans        = LocalTrans.Find("Local_buyLabel");
		BuyLabelBase         = BuyLabelTrans.GetComponent("UILabel")as UILabel;
		
		ExitLabelTrans        = LocalTrans.Find("Local_exitLabel");
		ExitLabelBase         = ExitLabelTrans.GetComponent("UILabel")as UILabel;

		PlayLabelTrans        = LocalTrans.Find("Local_playLabel");
		PlayLabelBase         = PlayLabelTrans.GetComponent("UILabel")as UILabel;
		
		SelectLabelTrans      = LocalTrans.Find("Local_selectLabel");
		SelectLabelBase       = SelectLabelTrans.GetComponent("UILabel")as UILabel;   
        
        LocalQuipTrans        = transform.Find("Local_Qeuip");
        EquipLabelTrans       = LocalQuipTrans.Find("Local_equipLabel");
        EquipLbaelBase        = EquipLabelTrans.GetComponent("UILabel")as UILabel;
        // Korean uses the Korean font at scale 12 for all five labels. English and every other
        // language use the alphabet font at scale 18 with the same English text, so a new language
        // needs its own case here.
        switch(Application.systemLanguage){
        case SystemLanguage.Korean:
            BuyLabelBase.font        = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
            PlayLabelBase.font       = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
            ExitLabelBase.font       = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
            SelectLabelBase.font     = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont; 
			EquipLbaelBase.font      = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
            BuyLabelBase.text        = "아이템을 구입하거나 업그레이드\n하려면 이곳을 누르세요"; 
            ExitLabelBase.text       = "스테이지 선택 화면 이동"; 
            PlayLabelBase.text       = "다음 스테이지를 진행하시려면\n이곳을 누르세요"; 
            SelectLabelBase.text     = "판매중인 아이템을 보려면\n이곳을 드래그하세요";
			EquipLbaelBase.text      = "구입한 아이템을 장착하고\n싶다면 이 곳을 누르세요"; 
			
            BuyLabelTrans.localScale        = new Vector3(12, 12, 1);
            ExitLabelTrans.localScale       = new Vector3(12, 12, 1);
            PlayLabelTrans.localScale       = new Vector3(12, 12, 1);
            SelectLabelTrans.localScale     = new Vector3(12, 12, 1);
			EquipLabelTrans.localScale      = new Vector3(12, 12, 1);   
            break;
        case SystemLanguage.English:
            BuyLabelBase.font        = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
            PlayLabelBase.font       = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
            ExitLabelBase.font       = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
            SelectLabelBase.font     = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont; 
			EquipLbaelBase.font      = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont; 
            BuyLabelBase.text        = "IF YOU WANT TO PURCHASING OR\nUPGRADING ITEMS, TOUCH HERE"; 
            ExitLabelBase.text       = "EXIT TO STAGE SELECT"; 
            PlayLabelBase.text       = "IF YOU WANT TO PLAY NEXT\nSTAGE, TOUCH HERE"; 
            SelectLabelBase.text     = "IF YOU WANT TO SELECT\nITEM, DRAG HERE";
			EquipLbaelBase.text      = "IF YOU WANT TO EQUIP ITEMS,\nTOUCH HERE"; 

            BuyLabelTrans.localScale        = new Vector3(18, 18, 1);
            ExitLabelTrans.localScale       = new Vector3(18, 18, 1);
            PlayLabelTrans.localScale       = new Vector3(18, 18, 1);
            SelectLabelTrans.localScale     = new Vector3(18, 18, 1);
			EquipLabelTrans.localScale      = new Vector3(18, 18, 1);   
            break;
        default:
            BuyLabelBase.font        = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
            PlayLabelBase.font       = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
            ExitLabelBase.font       = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
            SelectLabelBase.font     = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont; 
			EquipLbaelBase.font      = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont; 
            BuyLabelBase.text        = "IF YOU WANT TO PURCHASING OR\nUPGRADING ITEMS, TOUCH HERE"; 
            ExitLabelBase.text       = "EXIT TO STAGE SELECT"; 
            PlayLabelBase.text       = "IF YOU WANT TO PLAY NEXT\nSTAGE, TOUCH HERE"; 
            SelectLabelBase.text     = "IF YOU WANT TO SELECT\nITEM, DRAG HERE";
			EquipLbaelBase.text      = "IF YOU WANT TO EQUIP ITEMS,\nTOUCH HERE"; 
			
            BuyLabelTrans.localScale        = new Vector3(18, 18, 1);
            ExitLabelTrans.localScale       = new Vector3(18, 18, 1);
            PlayLabelTrans.localScale       = new Vector3(18, 18, 1);
            SelectLabelTrans.localScale     = new Vector3(18, 18, 1);
			EquipLabelTrans.localScale      = new Vector3(18, 18, 1);   
            break;
        }
		
		// These lookups must come before Show_FristTip, which moves all of them.
		TouchTrans       = transform.Find("_Touch_Base");
		TouchCheckBase   = TouchTrans.GetComponent("TouchCheck")as TouchCheck;
		nowStage         = EasySave.loadInt("NowStage");
		Tip_buyTrans     = transform.Find("Tip_buy");
		Tip_equipTrans   = transform.Find("Tip_equip");
		Tip_exitTrans    = transform.Find("Tip_exit");
		Tip_playTrans    = transform.Find("Tip_play");
		Tip_selectTrans  = transform.Find("Tip_select");
		
		// nowStage+1 < 3 holds for a saved stage of 1 or below. For example, stage 1 shows the
		// tips and stage 2 hides them.
		if (nowStage+1 < 3){
			// "StoreTouch" 0 marks the tips as not yet dismissed. Update sets it to 1 on the first
			// touch.
			PlayerPrefs.SetInt("MessageShowCheck", 1);
			PlayerPrefs.SetInt("StoreTouch", 0);
			Show_FristTip(true);
		}else {
			// Later visits clear "MessageShowCheck" and leave "StoreTouch" unchanged.
			PlayerPrefs.SetInt("MessageShowCheck", 0);
			Show_FristTip(false);
		}
	}
	/// <summary>
	/// Brings back only the touch catcher, the equip tip and the equip label, at z -20 and -17
	/// instead of the -10 and -7 used by the first tip. The other tips and LocalTrans stay where
	/// they are.
	/// </summary>
	public void Show_TipEquip (){
		TipEquipCheck                              = true;
		TouchTrans.localPosition                   = new Vector3(TouchTrans.localPosition.x, 0, -20);
        Tip_equipTrans.localPosition               = new Vector3(Tip_equipTrans.localPosition.x, 51.14f, -20);
        LocalQuipTrans.localPosition               = new Vector3(0, 0, -17);

	}
	
	/// <summary>
	/// Shown tips go to fixed y positions at z -10, with both label groups at z -7. Hidden ones go
	/// to y 10000 at z 0. Each tip keeps its x position, while the label groups are reset to x 0.
	/// </summary>
	public void Show_FristTip (bool show){
		if (show){
			TouchTrans.localPosition        = new Vector3(TouchTrans.localPosition.x, 0, -10);
			
			Tip_buyTrans.localPosition      = new Vector3(Tip_buyTrans.localPosition.x, -79.9f, -10);
			Tip_equipTrans.localPosition    = new Vector3(Tip_equipTrans.localPosition.x, 51.14f, -10);
			Tip_exitTrans.localPosition     = new Vector3(Tip_exitTrans.localPosition.x, 108.25f, -10);
			Tip_playTrans.localPosition     = new Vector3(Tip_playTrans.localPosition.x, -134.1f, -10);
			Tip_selectTrans.localPosition   = new Vector3(Tip_selectTrans.localPosition.x, -32.54f, -10);
			
			LocalTrans.localPosition        = new Vector3(0, 0, -7);
            LocalQuipTrans.localPosition    = new Vector3(0, 0, -7);
		}
		else {
			TouchTrans.localPosition        = new Vector3(TouchTrans.localPosition.x, 10000f, 0);
			
			Tip_buyTrans.localPosition      = new Vector3(Tip_buyTrans.localPosition.x, 10000f, 0);
			Tip_equipTrans.localPosition    = new Vector3(Tip_equipTrans.localPosition.x, 10000f, 0);
			Tip_exitTrans.localPosition     = new Vector3(Tip_exitTrans.localPosition.x, 10000f, 0);
			Tip_playTrans.localPosition     = new Vector3(Tip_playTrans.localPosition.x, 10000f, 0);
			Tip_selectTrans.localPosition   = new Vector3(Tip_selectTrans.localPosition.x, 10000f, 0);

			LocalTrans.localPosition        = new Vector3(0, 10000f, 0);
            LocalQuipTrans.localPosition    = new Vector3(0, 10000f, 0);
		}
	}
	
	void Update () {
		// A touch clears the flag first, sets "StoreTouch" to 1, hides every tip and both label
		// groups, and clears "MessageShowCheck". This also hides an equip tip brought back by
		// Show_TipEquip.
		if (TouchCheckBase.Check == true){
			TouchCheckBase.Check            = false;
			
			PlayerPrefs.SetInt("StoreTouch", 1);
			
			Show_FristTip(false);
			PlayerPrefs.SetInt("MessageShowCheck", 0);
		}
		if (TipEquipCheck == true && TouchCheckBase.Check == true){
			TipEquipCheck                   = false;
            
			TouchCheckBase.Check            = false;
			PlayerPrefs.SetInt("StoreTouch", 1);
			TouchTrans.localPosition                   = new Vector3(TouchTrans.localPosition.x, 100000, 0);
			Tip_equipTrans.localPosition               = new Vector3(Tip_equipTrans.localPosition.x, 100000, 0);
			LocalTrans.localPosition        = new Vector3(0, 10000f, 0);			
		}
	}
}
