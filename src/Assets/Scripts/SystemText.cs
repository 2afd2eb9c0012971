using UnityEngine;

// The RELOAD prompt of the playing UI. reloadImage is the prompt object.
public class SystemText : MonoBehaviour {
	
	public GameObject reloadImage;
	
	void Awake()
	{
		if(reloadImage != null)
			SetReload(false);
	}
	
	public void SetReload(bool val)
	{
		reloadImage.SetActiveRecursively(val);
	}
}
