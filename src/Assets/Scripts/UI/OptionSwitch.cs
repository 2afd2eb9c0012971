/*
 * On click, flips a PlayerPrefs integer to 1 minus its stored value. The key is this object's name
 * without "_Switch". It then calls OnShow on the grandparent's OptionState.
 */
using UnityEngine;

public class OptionSwitch : MonoBehaviour 
{	


	public bool OnOption;
	
	// Use this for initialization
	void Start () 
	{
		OnOption = false;
	}

	public void OnClick()
	{
		OnOptionUpdate(true);
	}

	public void OnOptionUpdate(bool _Update)
	{
		OnOption = _Update;
		OnOff_Process();
	}

	public void OnOff_Process()
	{
		if(OnOption)
		{
			// 켜질때 처리
			string key = name.Replace("_Switch", "");
			PlayerPrefs.SetInt(key, 1 - PlayerPrefs.GetInt(key));
			(transform.parent.parent.GetComponent("OptionState") as OptionState).OnShow();
		}
		else
		{
			// 꺼질때 처리
		}


	}

}
