/*
 * Reveals the title once loading reports a count of 10, and keeps the screen in whichever
 * landscape orientation the device is turned to.
 */
using UnityEngine;

public class TitleStart : MonoBehaviour {
	
	public LoadingMg LoadingBase;
			
	public bool LoadingCheck;
	
	public GameObject TitleOb;
	
	public DeviceOrientation TempDeviceOrientation;
	// Use this for initialization
	
	void Start () {
		// Expects a child named "Loading" that carries a LoadingMg component.
		LoadingBase = transform.Find("Loading").GetComponent("LoadingMg") as LoadingMg;
		LoadingCheck = true;
		
		TempDeviceOrientation= Input.deviceOrientation;
	}
	
	public void FixedUpdate()
	{
		
		// TempDeviceOrientation changes only when a landscape switch is applied, so portrait or
		// flat readings leave it unchanged and are checked again every step.
		if(TempDeviceOrientation!= Input.deviceOrientation)
		{
			
			if(Input.deviceOrientation == DeviceOrientation.LandscapeLeft && Screen.orientation != ScreenOrientation.LandscapeLeft)
			{
				Screen.orientation = ScreenOrientation.LandscapeLeft;
				
				TempDeviceOrientation = Input.deviceOrientation;
			}
			else if(Input.deviceOrientation == DeviceOrientation.LandscapeRight && Screen.orientation != ScreenOrientation.LandscapeRight)
			{
				Screen.orientation = ScreenOrientation.LandscapeRight;
								
				TempDeviceOrientation = Input.deviceOrientation;
			}
			
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		if(LoadingCheck && LoadingBase.LoadingCount == 10){
			// The flag is cleared first so the title is activated only once.
			LoadingCheck = false;
			TitleOb.SetActiveRecursively(true);
		}
	}
}
