/*
 * Scales this object uniformly so a 480 by 320 layout fits the screen on both axes.
 */
using UnityEngine;

public class AutoResolution : MonoBehaviour {
    
	void Awake () 
	{
		float fRatio = Screen.height / 320.0f;
		float a_ScreenWidth = 480 * fRatio;

		if( a_ScreenWidth > Screen.width )
		{
			// Example at 1024x768: height gives 2.4, so the scaled width of 1152 is too wide and
			// the ratio falls back to 1024 / 480, about 2.13.
			fRatio = Screen.width / 480.0f;
		}
		
		transform.localScale = new Vector3(fRatio, fRatio, fRatio );
	}
}
