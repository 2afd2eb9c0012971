/*
 * Opens the info panel when clicked and sets the language of its own label. The click only acts if
 * the panel is not already open and "OptionEnabled" is 0, so the info and option panels exclude
 * each other.
 */
using UnityEngine;

public class InfoButton : MonoBehaviour {

	public Transform InfoTrans;
	public bool InfoState;
	
	private Transform LocalLabelTrans;
	private UILabel LocalFontBase;
	
	// Use this for initialization
	void Start () {
		Init ();
	}
	
	void Init () {
	
		InfoTrans = GameObject.Find("07 Info").transform;
		
		// Resets the flag at startup so a saved value from an earlier run cannot block
		// OptionButton.
		PlayerPrefs.SetInt("InfoEnabled",0);
		
		LocalLabelTrans = transform.Find("Local_Label");
		LocalFontBase = LocalLabelTrans.GetComponent("UILabel") as UILabel;
		
		switch(Application.systemLanguage){
			
			case SystemLanguage.Korean:
				
				LocalFontBase.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
				LocalFontBase.text = "정보";
			break;
			
			case SystemLanguage.English:
				LocalFontBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				LocalFontBase.text = "info";
			break;
			
			default:
				LocalFontBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				LocalFontBase.text = "info";
			break;
		}
	}
	
	void OnClick () {
		// Both conditions must hold. InfoState is cleared again only through SetInfoState(false),
		// which LabelMg and StageMessage call.
		if(!InfoState)
		if (PlayerPrefs.GetInt("OptionEnabled") == 0){
			CommonMg.Instance().PlaySound("YES");
			PlayerPrefs.SetInt("InfoEnabled",1);
			SetInfoState (true);
			// Moves the info panel into view.
			InfoTrans.localPosition = new Vector3(-11.0f,55.25f,-30.0f);
		}
	}
	
	public void SetInfoState(bool _Set){
		InfoState = _Set;
	}
}
