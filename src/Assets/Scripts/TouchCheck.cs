/*
 * Marks a touch as accepted, with a YES sound, when StoreTouch is 1 in PlayerPrefs or this object
 * is flagged as a message box or tip.
 */
using UnityEngine;

public class TouchCheck : MonoBehaviour
{
	[SerializeField]
	bool ImMessageBox;
	[SerializeField]
	bool ImStoreTipCheck;
	public bool Check; //Store OnPress가 발동하려면 true 발동될 때 false

	void OnClick()
	{ 
		// Either Inspector flag bypasses the StoreTouch setting.
		if(PlayerPrefs.GetInt("StoreTouch") == 1  || ImMessageBox  || ImStoreTipCheck)
		{
			CommonMg.Instance().PlaySound("YES");
			Check = true;
		}
	}

	public void Update_Check(bool _check)
	{
		Check = _check;
	}
}
