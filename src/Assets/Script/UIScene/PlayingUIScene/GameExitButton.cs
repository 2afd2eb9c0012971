using UnityEngine;

public class GameExitButton : MonoBehaviour
{
    private GameSystemMgrScript systemMgr;
    private FadeInOut FadeMG;

    // Start is called before the first frame update
    void Start()
    {
        systemMgr = GameObject.Find("GameSystemMgr").GetComponent<GameSystemMgrScript>();
        FadeMG = GameObject.Find("FadeMG").GetComponent("FadeInOut") as FadeInOut;
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnClick()
    {
        // Time scale is global and survives scene loads, so it is reset to normal before leaving.
        Time.timeScale = 1.0f;
        systemMgr.GameState = "Play";
        // The next scene name is stored before the fade-out is triggered.
        PlayerPrefs.SetString("Scene", "02 MainScene");
        FadeMG.FadeOut = true;
    }
}
