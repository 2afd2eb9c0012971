/*
 * Polls the TouchCheck on the _TouchBase child each frame. When its Check flag is set, it clears
 * the flag so one touch acts once, plays the YES sound, and sends code 1 to the ExternalButtonMg
 * on 01 Button.
 */
using UnityEngine;
public class ExitButton : MonoBehaviour {

    public ExternalButtonMg ButtonMg;
    public TouchCheck TouchCheckBase;
	// Use this for initialization
	void Start () {
        ButtonMg = (ExternalButtonMg)GameObject.Find("01 Button").GetComponent("ExternalButtonMg");
        TouchCheckBase = (TouchCheck)transform.Find("_TouchBase").GetComponent("TouchCheck");
	}
	void Update()
    {
        if(TouchCheckBase.Check)
        {
            TouchCheckBase.Check = false;
            CommonMg.Instance().PlaySound("YES");
            ButtonMg.Update_ButtonCheck(1);
        }
    }

	
	
}
