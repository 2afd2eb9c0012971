using UnityEngine;

// 화면 페이드 인/아웃 (Logo 의 "Fade", 각 씬의 "FadeMG")
// Update_FadeIn() : 검은 화면 -> 보이는 화면, Update_FadeOut() 또는 FadeOut = true : 보이는 화면 -> 검은 화면
// 페이드 아웃이 끝나면 FadeOut = false, MoveScene = true
public class FadeInOut : MonoBehaviour {

	public bool FadeIn = false;
	public bool FadeOut = false;
	public bool MoveScene = false;
	public bool bRunning = false;

	public float FadeTime = 0.5f;
	public float Alpha = 0.0f;
	public UISprite FadeSprite;
	public GameObject ADBannerObj;

	void Awake () {
		FadeSprite = GetComponent<UISprite>();
	}

	public void Update_FadeIn()
	{
		FadeIn = true;
		FadeOut = false;
		bRunning = true;
		Alpha = 1.0f;
	}

	public void Update_FadeOut()
	{
		FadeOut = true;
		FadeIn = false;
		bRunning = true;
		MoveScene = false;
	}

	// 광고 배너를 숨긴다
	public void AdMob_Off()
	{
		if(ADBannerObj == null)
		{
			ADBannerObj = GameObject.Find("ADBanner");
		}
		if(ADBannerObj)
		{
			ADBannerObj.SetActiveRecursively(false);
		}
	}

	void Update () {
		if(FadeOut)
		{
			bRunning = true;
			Alpha += Time.deltaTime / FadeTime;
			if(Alpha >= 1.0f)
			{
				Alpha = 1.0f;
				FadeOut = false;
				bRunning = false;
				MoveScene = true;
			}
		}
		else if(FadeIn)
		{
			Alpha -= Time.deltaTime / FadeTime;
			if(Alpha <= 0.0f)
			{
				Alpha = 0.0f;
				FadeIn = false;
				bRunning = false;
			}
		}

		if(FadeSprite)
		{
			FadeSprite.alpha = Alpha;
		}
	}
}
