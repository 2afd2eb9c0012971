/*
 * Shows a localized one-line description on a child label, chosen by a numeric index, with the
 * font and size matched to the device language. Start runs first: it finds the child labels and
 * sets the font and scale from the system language. Update_Explanation can then be called any
 * number of times to replace the label's text. Until Start has found the label, Update_Explanation
 * does nothing.
 */
using UnityEngine;

// 설명문구
public class ExplanationBase : MonoBehaviour 
{
	/// <summary>
	/// Start overwrites this with the result of looking up the child named Explanation_Message, so
	/// any Inspector value is replaced, and it becomes null if no such child exists.
	/// </summary>
	public Transform ExplanationTrans;  // 설명문구의 Transform
	
	private Transform LocalLabelTrans;  // Local_Label의 Transform
	/// <summary>
	/// Stays null until Start finds it; Update_Explanation checks this field and returns without
	/// touching the label while it is unset.
	/// </summary>
	private UILabel LocalFontBase;      // Local_Label의 UILabel
	
	/// <summary>
	/// Start needs a child named Local_Label that carries a UILabel. The system language is read
	/// here only to pick the font and scale, and Update_Explanation reads it again for the text.
	/// </summary>
	void Start ()
	{
		// 설명문구와 Local_Label을 연결
		ExplanationTrans = transform.Find("Explanation_Message");
		LocalLabelTrans = transform.Find ("Local_Label");
		// The component is fetched by its type name and cast with as, so a child without a UILabel
		// leaves LocalFontBase null.
		LocalFontBase = LocalLabelTrans.GetComponent("UILabel") as UILabel;
    	
    	// 국가별 폰트, 사이즈 조절
 		switch (Application.systemLanguage)
   		{
   			// Korean uses the Korean font at scale 13. Every other language, English included,
   			// gets the Latin font at scale 16, so the English and default branches set the same
   			// values.
   			case SystemLanguage.Korean:  // 한국
   				LocalFontBase.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
    			LocalLabelTrans.localScale = new Vector3 (13f, 13f, 1f);
   				return;
   			case SystemLanguage.English:  // 영문
   				LocalFontBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
   				LocalLabelTrans.localScale = new Vector3 (16f, 16f, 1f);
   				return;
   			default:   // 모든 외국 문자 ) 영문 폰트 사용
   				LocalFontBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
   				LocalLabelTrans.localScale = new Vector3 (16f, 16f, 1f);
   				return;
   		}        
	}
 	
 	// 설명문구 리스트 업데이트
	public void Update_Explanation(int Select)
	{
		// Label이 없으면 작동x
		if(!LocalFontBase)
			return;
		
		// case 번호에 따라 택스트 출력
		switch(Select)
		{
			// 투지
    		case 1:
    			// Each case repeats this language test: Korean gets the Korean sentence and every
    			// other language gets the English one. The case number alone decides which
    			// sentence is shown, so callers must keep the same numbering.
    			switch (Application.systemLanguage)
    			{
    				case SystemLanguage.Korean:
    					LocalFontBase.text = "빠른 연사속도와 재장전이 특징입니다";
    					// Cases 1 and 2 return, while the later cases break out of both switches;
    					// nothing follows the outer switch, so both forms end the method right
    					// after the text is set.
    					return;
    				case SystemLanguage.English:
    					LocalFontBase.text = "HIGH RATE OF FIRE AND FAST RELOAD";
    					return;
    				default:
    					LocalFontBase.text = "HIGH RATE OF FIRE AND FAST RELOAD";
    					return;
    			}
    			
			// 솜씨
    		case 2:    				
    			switch (Application.systemLanguage)
    			{
    				case SystemLanguage.Korean:
    					LocalFontBase.text = "발사버튼을 누르고 있으면 계속 발사됩니다";
    					return;
    				case SystemLanguage.English:
    					LocalFontBase.text = "TAP&HOLD BUTTON TO SHOOT CONSECUTIVELY";
    					return;
    				default:
    					LocalFontBase.text = "TAP&HOLD BUTTON TO SHOOT CONSECUTIVELY";
    					return;
    			}

			// 큐빅샷
    		case 3:
    			switch (Application.systemLanguage)
    			{
    				case SystemLanguage.Korean:
	    				LocalFontBase.text = "여러발의 총알이 동시에 발사됩니다";
	    				break;
    				case SystemLanguage.English:
    					LocalFontBase.text = "SHOOTING SEVERAL BULLETS AT ONCE";
    					break;
    				default:
    					LocalFontBase.text = "SHOOTING SEVERAL BULLETS AT ONCE";
    					break;
    			}
    			break;

			// 저킬
		    case 4:
    			switch (Application.systemLanguage)
    			{
    				case SystemLanguage.Korean:
    					LocalFontBase.text = "다른 좀비를 관통하여 공격할 수 있습니다";
	    				break;
    				case SystemLanguage.English:
    					LocalFontBase.text = "YOU CAN ATTACK THROUGH OTHER ZOMBIES";
    					break;
    				default:
    					LocalFontBase.text = "YOU CAN ATTACK THROUGH OTHER ZOMBIES";
    					break;
    			}
    			break;

			// 딩벳
		    case 5:
    			switch (Application.systemLanguage)
    			{
    				case SystemLanguage.Korean:
    					LocalFontBase.text = "화면 위의 모든 좀비를 공격할 수 있습니다";
	    				break;
    				case SystemLanguage.English:
    					LocalFontBase.text = "YOU CAN ATTACK ALL ZOMBIES ON THE SCREEN";
    					break;
    				default:
    					LocalFontBase.text = "YOU CAN ATTACK ALL ZOMBIES ON THE SCREEN";
    					break;
    			}
    			break;

			// 보로무
		    case 6:
    			switch (Application.systemLanguage)
    			{
    				case SystemLanguage.Korean:
    					LocalFontBase.text = "최대 HP를 증가시켜줍니다";
	    				break;
    				case SystemLanguage.English:
    					LocalFontBase.text = "IT INCREASES THE MAXIMUM HP";
    					break;
    				default:
    					LocalFontBase.text = "IT INCREASES THE MAXIMUM HP";
    					break;
    			}
    			break;

			// 솜연
		    case 7:
    			switch (Application.systemLanguage)
    			{
    				case SystemLanguage.Korean:
    					LocalFontBase.text = "모든 무기의 공격력을 올려줍니다";
	    				break;
    				case SystemLanguage.English:
    					LocalFontBase.text = "IT IMPROVES THE POWER OF ALL FIREARMS";
    					break;
    				default:
    					LocalFontBase.text = "IT IMPROVES THE POWER OF ALL FIREARMS";
    					break;
    			}
    			break;

			// 크조블귄
		    case 8:
    			switch (Application.systemLanguage)
    			{
    				case SystemLanguage.Korean:
    					// The \n splits the message over two label lines, as in cases 11 and 12,
    					// so long sentences fit at the scale chosen in Start.
    					LocalFontBase.text = "총을 재장전 하지 않아도 됩니다\n재장전에 시간이 없습니다.";
	    				break;
    				case SystemLanguage.English:
    					LocalFontBase.text = "YOU DON'T NEED TO RELOAD YOUR GUN\nNO RELOAD DELAY";
    					break;
    				default:
    					LocalFontBase.text = "YOU DON'T NEED TO RELOAD YOUR GUN\nNO RELOAD DELAY";
    					break;
    			}
    			break;

			// 볼토카블갸
		    case 9:
    			switch (Application.systemLanguage)
    			{
    				case SystemLanguage.Korean:
    					LocalFontBase.text = "모든 총에 무제한으로 총알을 제공합니다";
	    				break;
    				case SystemLanguage.English:
    					LocalFontBase.text = "IT OFFERS ENDLESS BULLETS FOR ALL GUNS";
    					break;
    				default:
    					LocalFontBase.text = "IT OFFERS ENDLESS BULLETS FOR ALL GUNS";
    					break;
    			}
    			break;

			// 테소
		    case 10:
		    	switch (Application.systemLanguage)
    			{
    				case SystemLanguage.Korean:
    					LocalFontBase.text = "헤드샷의 데미지를 올려줍니다";
	    				break;
    				case SystemLanguage.English:
    					LocalFontBase.text = "HEADSHOT MAMAGE MULTIPLIER";
    					break;
    				default:
    					LocalFontBase.text = "HEADSHOT MAMAGE MULTIPLIER";
    					break;
    			}
    			break;
    		
			// 크포루
		    case 11:
    			switch (Application.systemLanguage)
    			{
    				case SystemLanguage.Korean:
    					LocalFontBase.text = "크리티컬 공격이 성공할 확률을 높여줍니다";
	    				break;
    				case SystemLanguage.English:
    					LocalFontBase.text = "THE PROBABILITY OF CRITCAL ATTACK\nIS INCREASED";
    					break;
    				default:
    					LocalFontBase.text = "THE PROBABILITY OF CRITCAL ATTACK\nIS INCREASED";
    					break;
    			}
    			break;

			// 조어
		    case 12:
    			switch (Application.systemLanguage)
    			{
    				case SystemLanguage.Korean:
    					LocalFontBase.text = "이것을 사용해 아이템을 구입하거나\n 업그레이드 할 수 있습니다";
	    				break;
    				case SystemLanguage.English:
    					LocalFontBase.text = "WITH THIS YOU CAN BUY ITEMS\nOR UPGRADE THEM";
    					break;
    				default:
    					LocalFontBase.text = "WITH THIS YOU CAN BUY ITEMS\nOR UPGRADE THEM";
    					break;
    			}
    			// A Select outside 1 to 12 matches no case, so the label keeps its previous text;
    			// for example Update_Explanation(0) or Update_Explanation(13) changes nothing.
    			break;
		}
	}   	 	
}
