/*
 * Runs a two-button confirmation dialog. The only configured type, 1, asks whether to quit; it
 * opens when Escape is pressed or when the inspector test flag is set. Opening the dialog closes
 * the option and info panels and sets OptionEnabled and InfoEnabled to 1, so neither button can
 * open a panel behind it; closing sets both back to 0. Each frame Update checks the two TouchCheck
 * flags: the left (False) touch closes the dialog, and the right (True) touch quits the
 * application when the type is 1.
 */
using UnityEngine;

public class StageMessage : MonoBehaviour {
	
	public Transform FalseTrans;
	public Transform TrueTrans;
	public Transform MessageTrans1;
	public Transform MessageTrans2;
	public UILabel MessageBase1;
	public UILabel MessageBase2;
	public UISprite TrueBase;
	public UISprite FlaseBase;
	public Transform MeesageBgTrans;
	public UISprite MeesageBgBase;
	public Transform FalseTouchTrans;
	public Transform TrueTouchTrans;
	public TouchCheck FalseTouchCheck;
	public TouchCheck TrueTouchCheck;
	
	public int MessageType;
	public bool ApplyTestMessage;
	public int TestMessageType;
	public int TrueCheck;
	public bool showState;
	
	public Transform OptionTrans;
	public OptionButton OptionButtonBase;
	
	private Transform InfoTrans;
	private InfoButton InfoButtonBase;
	
	// Use this for initialization
	void Start () {
		// These objects are found by name, so they must exist in the scene before this Start runs.
		OptionTrans = GameObject.Find("05 Option").transform;
		OptionButtonBase = GameObject.Find("Option").GetComponent("OptionButton") as OptionButton;
		InfoTrans = GameObject.Find("07 Info").transform;
		InfoButtonBase = GameObject.Find("Info").GetComponent("InfoButton") as InfoButton;

		// StoreTouch starts at 1. It is set to 0 while the quit message is set up and back to 1
		// when the left button is pressed.
		PlayerPrefs.SetInt("StoreTouch",1);

		Transform ButtonTrans;
		
		ButtonTrans = transform.Find("Button");
		FalseTrans = ButtonTrans.Find("False");
		TrueTrans = ButtonTrans.Find("True");
		
		
		FlaseBase = FalseTrans.GetComponent("UISprite") as UISprite;
		TrueBase = TrueTrans.GetComponent("UISprite") as UISprite;
		
		FalseTouchTrans = ButtonTrans.Find("False_TouchCheck");
		FalseTouchCheck = FalseTouchTrans.GetComponent("TouchCheck") as TouchCheck;
		TrueTouchTrans = ButtonTrans.Find("True_TouchCheck");
		TrueTouchCheck = TrueTouchTrans.GetComponent("TouchCheck") as TouchCheck;
		
		// ButtonTrans is reused here to hold the "Label" child, which contains the background and
		// both message labels.
		ButtonTrans = transform.Find("Label");
		MeesageBgTrans = ButtonTrans.transform.Find("_bg");
		MeesageBgBase = MeesageBgTrans.GetComponent("UISprite") as UISprite;
		
		
		

		TrueCheck = 0;
		
		
		MessageTrans1 = ButtonTrans.Find("Message_#1");
		MessageBase1 = MessageTrans1.GetComponent("UILabel") as UILabel;
		MessageTrans2 = ButtonTrans.Find("Message_#2");
		MessageBase2 = MessageTrans2.GetComponent("UILabel") as UILabel;
		
		// Only the fonts are set here; the message text is filled in by Update_MessageType.
		switch(Application.systemLanguage){
			case SystemLanguage.Korean:
				MessageBase1.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
				MessageBase2.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
			break;
			case SystemLanguage.English:
				MessageBase1.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				MessageBase2.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
			break;
			default:
				MessageBase1.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				MessageBase2.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
			break;
		}
	}
	
	public void Update_MessageShow (bool _show) {
		if(_show){
			// Places the dialog in view at z -26.
			transform.localPosition = new Vector3(0,60,-26);
			
			OptionButtonBase.SetOptionState(false);
			OptionTrans.localPosition = new Vector3(0,10000.0f,-1);
			
			InfoButtonBase.SetInfoState (false);
			InfoTrans.localPosition = new Vector3(0,10000.0f,0);
			
			// Setting both flags to 1 stops InfoButton and OptionButton from opening a panel while
			// the dialog is up.
			PlayerPrefs.SetInt("InfoEnabled",1);
			CommonMg.Instance().PlaySound("YES");
			PlayerPrefs.SetInt("OptionEnabled",1);
			
		}else{
			CommonMg.Instance().PlaySound("YES");
			// Closing moves the dialog away and clears both flags so the panel buttons work again.
			transform.localPosition = new Vector3(0,10000,0);
			PlayerPrefs.SetInt("OptionEnabled",0);
			PlayerPrefs.SetInt("InfoEnabled",0);
		}
	}
	
	/// <summary>
	/// Any type is stored, but only type 1 sets text and layout. Other types leave the layout from
	/// the last call.
	/// </summary>
	public void Update_MessageType (int _Type) {
		MessageType = _Type;
		
		switch(_Type){
			case 1:
				
				switch(Application.systemLanguage){
				case SystemLanguage.Korean:
					MessageBase1.text = "종료하시겠습니까?";
					MessageTrans1.localScale = new Vector3(16, 16, 1);
					break;
				case SystemLanguage.English:
					MessageBase1.text = "do you want to quit the game?";
					MessageTrans1.localScale = new Vector3(16, 16, 1);
					break;
				default:
					MessageBase1.text = "do you want to quit the game?";
					// Languages other than Korean and English get the English text at a larger
					// scale of 20.
					MessageTrans1.localScale = new Vector3(20, 20, 1);
					break;
				}
				
				
				// The quit message uses one line, so the second message label is moved away.
				MessageTrans2.localPosition = new Vector3( MessageTrans2.localPosition.x , 10000.0f, MessageTrans2.localPosition.z);
				
				// Each visible button and its touch area get the same position, so a touch lands
				// on what is drawn.
				FalseTrans.localPosition = new Vector3(-55.24f, -64.0f, -1.0f);
				FalseTouchTrans.localPosition = new Vector3(-55.24f, -64.0f, -1.0f);
				
				TrueTrans.localPosition = new Vector3(101.70f, -64.0f, -1.0f);
				TrueTouchTrans.localPosition = new Vector3(101.70f, -64.0f, -1.0f);
				
				// Only the background height is changed, set to 23; its width and depth are kept.
				MeesageBgTrans.localScale = new Vector3(MeesageBgTrans.localScale.x,23,MeesageBgTrans.localScale.z);
				
				PlayerPrefs.SetInt("StoreTouch",0);
				
			break;
		}
	}
	
	public void Process_False () {
	
		switch(MessageType){
			case 1:
			break;
			
			case 2:
			break;
			
			case 3:
			break;
			
			case 4:
			break;
		}
	}
	
	public void Process_True () {
	
		switch(MessageType){
			case 1:
			break;
			
			case 2:	
			break;
			
			case 3:
			break;
			
			case 4:
			break;
		}
		
		 
	}
	
	
	// Update is called once per frame
	void Update () {
		
		// Test hook: setting the flag in the inspector shows TestMessageType once, and the flag
		// then resets itself.
		if(ApplyTestMessage == true){
			ApplyTestMessage = false;
			
			Update_MessageType (TestMessageType);
			Update_MessageShow (true);
		}
		
		// Each Escape press sets up and shows the quit message again, even if it is already open.
		if(Input.GetKeyDown(KeyCode.Escape)){	//종료 메세지
			Update_MessageType (1);
			Update_MessageShow (true);
		}
		
		if(FalseTouchCheck.Check){  // 왼쪽 선택
			// Clearing Check consumes the touch, so each press is handled only once.
			FalseTouchCheck.Check = false;
			Update_MessageShow(false);
			PlayerPrefs.SetInt("StoreTouch",1);
		}
		
		if(TrueTouchCheck.Check){ // 오른쪽 선택
			TrueTouchCheck.Check = false;
			
			// Only type 1 acts on the right button, by quitting the application.
			switch(MessageType){
				case 1:
				Application.Quit();
					break;
			}
		}
	}
	
}
