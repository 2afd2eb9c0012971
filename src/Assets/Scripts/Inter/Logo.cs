/*
 * Plays two logo screens in turn and then loads the 01 Title scene. Each logo fades in, holds for
 * two seconds and fades out, and the next step starts only once the FadeInOut component reports
 * FadeOut as false. The bool fields serve as one-frame triggers and wait states that Update steps
 * through in order. FixedUpdate keeps the screen turned to whichever landscape side the device
 * faces.
 */
using UnityEngine;

public class Logo : MonoBehaviour {
	
	public Transform Main_Logo;
	public Transform Sub_Logo;
	
	public FadeInOut FadeInOutMg;
	public float FadeCount = 0.0f;
	
	public float FadeTime = 0.0f;

    public bool MainLogo = false;
	public bool SubLogo = false;
	public bool SubLogowaiting = false;
	public bool SceneMoveWaiting = false;
	public bool SceneMove = false;

	public DeviceOrientation TempDeviceOrientation;
	
	public bool flag = false;
	// Use this for initialization
	void Start () {
		Main_Logo = this.transform.Find("Main_Logo");
		Sub_Logo = this.transform.Find("Sub_Logo");
		
		// Shows the main logo at y 0 and parks the sub logo far off at y 10000 until its turn;
		// both take the sub logo's x and z.
		Main_Logo.localPosition = new Vector3(Sub_Logo.localPosition.x,0,Sub_Logo.localPosition.z);
		Sub_Logo.localPosition = new Vector3(Sub_Logo.localPosition.x,10000,Sub_Logo.localPosition.z);
		
		FadeInOutMg = this.transform.Find("Fade").GetComponent("FadeInOut") as FadeInOut;

        MainLogo = true;
	}
    public void FixedUpdate()
    {
        // Only landscape left and right are followed; for other orientations TempDeviceOrientation
        // is not updated, so the check repeats on every step.
        if (TempDeviceOrientation != Input.deviceOrientation)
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
		
        if (MainLogo == true)
        {
            MainLogo = false;
            FadeInOutMg.Update_FadeIn();

            // Two-second hold: a fade-in that starts at 3.0 s of level time begins fading out on
            // the first frame after 5.0 s.
            FadeTime = Time.timeSinceLevelLoad + 2;
			SubLogowaiting = true;
			// While flag is true, the code waits on the timer; once it is false, it waits for the
			// fade-out to end.
			flag = true;
        }
		if(SubLogowaiting == true)
		{
			if(flag)
			{
				if(FadeTime < Time.timeSinceLevelLoad)
				{
					FadeInOutMg.Update_FadeOut();
					flag = false;
				}
			}
			else
			{
				if(FadeInOutMg.FadeOut == false)
				{
					SubLogowaiting = false;
					SubLogo = true;
				}
			}
		}
		
		if(SubLogo == true)
		{
			SubLogo = false;
			Main_Logo.localPosition = new Vector3(Sub_Logo.localPosition.x,100000,Sub_Logo.localPosition.z);
			Sub_Logo.localPosition = new Vector3(Sub_Logo.localPosition.x,0,Sub_Logo.localPosition.z);
			
			FadeInOutMg.Update_FadeIn();
			
			FadeTime = Time.timeSinceLevelLoad + 2;
			SceneMoveWaiting = true;
			flag = true;
		}
		
		if(SceneMoveWaiting == true)
		{
			if(flag)
			{
				if(FadeTime < Time.timeSinceLevelLoad)
				{
					// FadeIn is cleared before this second fade-out starts.
					FadeInOutMg.FadeIn = false;
					FadeInOutMg.Update_FadeOut();
					flag = false;
				}
			}
			else
			{
				if(FadeInOutMg.FadeOut == false)
				{
					SceneMoveWaiting = false;
					SceneMove = true;
					
					 Application.LoadLevel("01 Title");
				}
			}
			
		}
		
		
	}
}
