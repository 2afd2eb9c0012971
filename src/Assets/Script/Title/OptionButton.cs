/*
 * Opens the option panel when clicked, only if it is not already open and "InfoEnabled" is 0. It
 * then sets "OptionEnabled" to 1, which blocks InfoButton.
 */
using UnityEngine;

public class OptionButton : MonoBehaviour {

	public Transform OptionTrans;
	public bool OptionState;
	// Use this for initialization
	void Start () {
		Init ();
	}
	
	void Init () {
	
		OptionTrans = GameObject.Find("05 Option").transform;
		
		// Resets the flag at startup so InfoButton is not blocked by a saved value.
		PlayerPrefs.SetInt("OptionEnabled",0);
	}
	
	void OnClick () {
		if(!OptionState)
		if (PlayerPrefs.GetInt("InfoEnabled") == 0){
			CommonMg.Instance().PlaySound("YES");
			PlayerPrefs.SetInt("OptionEnabled",1);
			SetOptionState (true);
			OptionTrans.localPosition = new Vector3(-11.0f,55.25f,-30.0f);
		}
	}
	
	public void SetOptionState(bool _Set){
		OptionState = _Set;
	}
}
