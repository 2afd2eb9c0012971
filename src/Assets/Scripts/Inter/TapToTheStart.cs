/*
 * Shows a tap-to-start label that pulses in alpha and starts a fade-out when tapped. When the fade
 * manager raises MoveScene, the target scene name is saved and TempScene is loaded. The label's
 * text and font follow the system language: Korean, otherwise English.
 */
using UnityEngine;

public class TapToTheStart : MonoBehaviour {
	public bool Init = false;
	
	public FadeInOut FadeBase;

	public float TimeCount;
	public float TimeCheck;
	public float AplhaValue;
	public UISlicedSprite LabelBase;
	public bool FontAni_swtich;
	
	public TouchCheck TouchCheckBase;
	
	public UILabel UILabelBase;
	// Use this for initialization
	void Start () {
		switch(Application.systemLanguage)
		{
		case SystemLanguage.Korean:
			UILabelBase.font = Resources.Load("font/koreaFont/kor52_font",typeof(UIFont)) as UIFont;
			UILabelBase.text = "탭을 하면 시작합니다";
			break;
		case SystemLanguage.English:
			UILabelBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
			UILabelBase.text = "Tap to the start";
			break;
		default:
			UILabelBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
			UILabelBase.text = "Tap to the start";
			break;
		}
		UILabelBase.effectStyle = UILabel.Effect.Outline;
		UILabelBase.effectDistance = new Vector2(2,2);
		
		PlayerPrefs.SetInt("StoreTouch",1);

        FadeBase = GameObject.Find("FadeMG").GetComponent("FadeInOut") as FadeInOut;
        // A zero from the Inspector would make the pulse step on every frame, so the step time
        // falls back to 0.05 s.
        if (TimeCount == 0)
        {
            TimeCount = 0.05f;
        }
		
		AplhaValue = 1.0f;
		LabelBase = transform.Find("Background").GetComponent("UISlicedSprite") as UISlicedSprite;
		TouchCheckBase = transform.Find("TouchBase").GetComponent("TouchCheck") as TouchCheck;
	}

	void FontAni()
	{
		// Each step moves alpha by 0.05 and bounces at 0 and 1, so one sweep takes about 20 steps,
		// or one second at 0.05 s per step. The RGB values come from the background sprite.
		if(TimeCheck < Time.timeSinceLevelLoad)
		{
			TimeCheck = Time.timeSinceLevelLoad + TimeCount;
			if(FontAni_swtich == true)
			{
				AplhaValue += 0.05f;
				if( AplhaValue > 1.0f)
				{
					AplhaValue = 1.0f;
					FontAni_swtich = false;
				}
			}
			else
			{
				AplhaValue -= 0.05f;
				if( AplhaValue < 0.0f)
				{
					AplhaValue = 0.0f;
					FontAni_swtich = true;
				}
			}
			
			UILabelBase.color = new Color(LabelBase.color.r,LabelBase.color.g,LabelBase.color.b,AplhaValue);
		}
	}

    void GameInit()
    {
        PlayerPrefs.SetInt("StoryStage", 1);
        PlayerPrefs.SetInt("NowStage", 1);
    }
    void Update()
    {
        if (FadeBase && FadeBase.MoveScene)
        {
            FadeBase.MoveScene = false;
            // TempScene is loaded first, and the real target is left under the Scene key.
            PlayerPrefs.SetString("Scene", "02 MainScene");
            Application.LoadLevel("TempScene");
        }


        FontAni();

        if (TouchCheckBase.Check == true)
        {
            TouchCheckBase.Check = false;
            // The tap flag is cleared either way, so a tap made while a fade is already running is
            // dropped.
            if (FadeBase.bRunning == false)
            {
                FadeBase.FadeOut = true;
                this.enabled = true;
            }
        }
    }
}
