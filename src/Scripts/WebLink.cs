/*
 * Opens a fixed web page chosen by myType when the object is clicked, unless a screen fade is
 * running.
 */
using UnityEngine;

public class WebLink : MonoBehaviour
{
    public WebLinkType myType;
	public FadeInOut	FadeBase;

    void Start()
    {
        // Needs a scene object named "FadeMG" that carries a FadeInOut component.
        FadeBase = GameObject.Find("FadeMG").GetComponent("FadeInOut") as FadeInOut;
    }

    void OnClick()
    {
        // Clicks during a fade are ignored entirely, with no sound.
        if (FadeBase.bRunning == false)
        {
            CommonMg.Instance().PlaySound("YES");
			switch (myType)
			{
			case WebLinkType.facebook:
            	Application.OpenURL("http://www.facebook.com/pages/example-page/100000000000000");
				break;
			case WebLinkType.gamecenter:
				Application.OpenURL("http://www.apple.com/game-center/");
				break;
			case WebLinkType.twitter:
				Application.OpenURL("https://twitter.com/example_studio");
				break;
			case WebLinkType.pelrimex:
				Application.OpenURL("http://www.studio.example");
				break;
			}
        }
    }

    void Update()
    {
    }

    public enum WebLinkType
    {
        gamecenter,
        facebook,
        twitter,
        pelrimex
    }
}
