/*
 * Sets the language of the Contact and Credits tab labels, then switches tabs or closes the info
 * panel when Update_Click is called. Start finds every object it needs by name, so those objects
 * must exist in the scene, and Start must run before any click. The PlayerPrefs key "InfoEnabled"
 * is shared with InfoButton, OptionButton and StageMessage, which read it to decide whether a
 * panel may open.
 */
using UnityEngine;

public class LabelMg : MonoBehaviour {
	
	private Transform ContactUS_Trans;
	private Transform Credits_Trans;
	private Transform SelectBox_Trans;
	private Transform MiddleLline_Trans;
	private Transform InfoTrans;
	
	private InfoButton InfoButtonBase;
	private UILabel ContactUS_LabelBase;
	private UILabel Credits_LabelBase;
	
	void Start () {
		ContactUS_Trans = GameObject.Find("Contact_us").transform;
		// Each label is the "_Label" child of its tab object under this transform.
		ContactUS_LabelBase = transform.Find("LContact_US").Find("_Label").GetComponent("UILabel") as UILabel;
		Credits_Trans = GameObject.Find("Credits").transform;
		Credits_LabelBase = transform.Find("LCredits").Find("_Label").GetComponent("UILabel") as UILabel;
		
		SelectBox_Trans = transform.Find("SelectBox");
		MiddleLline_Trans = GameObject.Find("Info_BG").transform.Find("middle_line");
		
		InfoTrans = GameObject.Find("07 Info").transform;
		InfoButtonBase = GameObject.Find("Info").GetComponent("InfoButton") as InfoButton;
		
		// Korean gets the Korean font and Korean text; English and every other language share the
		// alphabet font and the English text.
		switch(Application.systemLanguage){
			case SystemLanguage.Korean:
				ContactUS_LabelBase.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
				Credits_LabelBase.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
	
				ContactUS_LabelBase.text = "개발사 SNS";
				Credits_LabelBase.text = "만든 사람";
				break;
			case SystemLanguage.English:	
				ContactUS_LabelBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				Credits_LabelBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
	
				ContactUS_LabelBase.text = "Contact US";
				Credits_LabelBase.text = "credits";
				break;
			
			default:
				ContactUS_LabelBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				Credits_LabelBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
	
				ContactUS_LabelBase.text = "Contact US";
				Credits_LabelBase.text = "credits";
				break;
		
		}
		

	}
	
	
	/// <summary>
	/// Other index values do nothing. Tabs and lines are hidden by moving them to y 10000, not by
	/// disabling them.
	/// </summary>
	public void Update_Click (int _Index) {
		switch(_Index){
			case 1:
				// Index 1 shows Contact, moves Credits away, puts the select box over the left tab
				// and shows the middle line.
				ContactUS_Trans.localPosition = new Vector3(0,0,0);
				Credits_Trans.localPosition = new Vector3(0,10000.0f,0);
				SelectBox_Trans.localPosition = new Vector3(-130.0f,77.0f,0);
				MiddleLline_Trans.localPosition = new Vector3(208.18f, -174.4f,0);
			break;
			
			case 2:
				// Index 2 is the reverse: Credits is shown, the select box moves right and the
				// middle line is moved away.
				ContactUS_Trans.localPosition = new Vector3(0,10000.0f,0);
				Credits_Trans.localPosition = new Vector3(0,0,0);
				SelectBox_Trans.localPosition = new Vector3(-7.0f,77.0f,0);
				MiddleLline_Trans.localPosition = new Vector3(208.18f, 10000.0f,0);
			break;
			
			case 3:
				// Index 3 closes the panel. Clearing InfoState and writing 0 to InfoEnabled lets
				// InfoButton open it again and lets OptionButton respond.
				InfoButtonBase.SetInfoState (false);
				InfoTrans.localPosition = new Vector3(0,10000.0f,0);
				PlayerPrefs.SetInt("InfoEnabled",0);
			break;
		}
	}
}
