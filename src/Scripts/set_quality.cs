/*
 * Picks a rendering quality level from the device generation at startup and stores the matching
 * level under "graphic_level" in PlayerPrefs. The oldest listed generations get level 1 and one
 * generation gets level 2, both with Simple quality. The newer and unknown generations listed, and
 * every other device, get level 3 with Beautiful quality.
 */
using UnityEngine;

public class set_quality : MonoBehaviour {
	
	// Use this for initialization
	
	void Start () {
	
	if(iPhoneSettings.generation == iPhoneGeneration.iPad1Gen ||								// ipad1
	   iPhoneSettings.generation == iPhoneGeneration.iPhone3GS ||								// 3gs
	   iPhoneSettings.generation == iPhoneGeneration.iPodTouch3Gen ||							// ipod touch 3
	   iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen)								// ipod touch 4
	{
		PlayerPrefs.SetInt("graphic_level", 1);
		QualitySettings.currentLevel = QualityLevel.Simple;
	}
	else if(iPhoneSettings.generation == iPhoneGeneration.iPhone4)							// 4
	{
		PlayerPrefs.SetInt("graphic_level", 2);
		QualitySettings.currentLevel = QualityLevel.Simple;
	}
	else if( iPhoneSettings.generation == iPhoneGeneration.iPhone4S ||							// 4s
			 iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen ||						// ipod touch 5
			 iPhoneSettings.generation == iPhoneGeneration.iPodTouchUnknown ||					// newer ipod touch
			 iPhoneSettings.generation == iPhoneGeneration.iPhone5 ||							// iPhone5
			 iPhoneSettings.generation == iPhoneGeneration.iPad2Gen ||							// ipad2
			 iPhoneSettings.generation == iPhoneGeneration.iPad3Gen ||							// ipad3
			 iPhoneSettings.generation == iPhoneGeneration.iPadUnknown ||						// newer ipad
			 iPhoneSettings.generation == iPhoneGeneration.iPhoneUnknown)						// newer iphone
	{
		PlayerPrefs.SetInt("graphic_level", 3);
		QualitySettings.currentLevel = QualityLevel.Beautiful;			
			
	}
	else																					// others
	{
		PlayerPrefs.SetInt("graphic_level", 3);
		QualitySettings.currentLevel = QualityLevel.Beautiful;
		print("beautiful!!" + Time.time);
		
	}
}
}
