/*
 * Drives the in-game loading sequence by polling LoadingBase.LoadingCount each frame. At 9 it
 * activates MainOb and runs gameSystem.SystemInit once, and at 10 it loads the map scene. Once
 * loading ends it applies high graphics settings a single time. When EasySave's NowStage is 0 a
 * random stage is used, otherwise gameSystem.currentStageNumber. When the fade manager reports
 * MoveScene after fading, it clears objects and moves to TempScene.
 */
using UnityEngine;

public class InGameStarter : MonoBehaviour 
{
	public LoadingMg LoadingBase;
	public bool LoadingCheck;
	public GameObject MainOb;
	public GameSystemMgrScript gameSystem;
	public FadeInOut fadeMg;
    public MapNameMgr mapNameMgr;
	
	private bool isInitData;
    private bool issetGraphicLevel;
	private int nowMissionNumber;	// ストーリーモード以外のこのシーンを直接開始したときに起動するマップを選ぶ

	void Start()
	{
		// Keeps LoadingUI alive across the LoadLevel calls below until it is destroyed before
		// TempScene.
		DontDestroyOnLoad (GameObject.Find ("LoadingUI"));
		LoadingBase = transform.Find ("Loading").GetComponent ("LoadingMg") as LoadingMg;
		LoadingCheck = true;
		fadeMg = transform.Find ("FadeMG").GetComponent ("FadeInOut") as FadeInOut;
		// Integer Random.Range excludes its upper bound, so this is 1..150, the range GetMapName
		// accepts.
		nowMissionNumber = Random.Range(1,151);
	}
	
	void Update()
	{
		if(LoadingCheck)
		{
			if(LoadingBase.LoadingCount == 9)
			{
				if(isInitData)
				{
					return;
				}
				MainOb.SetActiveRecursively(true);
				gameSystem.SystemInit();
				isInitData = true;
			}
			else if(LoadingBase.LoadingCount == 10)
			{
				LoadingCheck = false;

				 // ストーリーモードであり、開始ステージが初めてのプレイ時以外には、保存したステージにすすむ
				if (EasySave.loadInt ("NowStage") == 0) {
					Application.LoadLevel (mapNameMgr.GetMapName(nowMissionNumber));
				} else {
					Application.LoadLevel (mapNameMgr.GetMapName (gameSystem.currentStageNumber));
				}
			}
		}
		// issetGraphicLevel is set first, so this setup runs only once after loading finishes.
		if(LoadingCheck == false && LoadingBase.Loading == false && !issetGraphicLevel)
		{
            issetGraphicLevel = true;
            if (PlayerPrefs.GetInt("graphic_level") >= 3)
            {
				if (EasySave.loadInt ("NowStage") == 0) {
					gameSystem.SetLightOption (mapNameMgr.GetMapName(nowMissionNumber));
					gameSystem.SetHighEffect (true);
				} else {
					gameSystem.SetLightOption (mapNameMgr.GetMapName (gameSystem.currentStageNumber));
					gameSystem.SetHighEffect (true);
				}
            }
		}

		if (fadeMg.FadeOut == false && fadeMg.MoveScene == true)
		{
			gameSystem.DeleteAllObject ();
			Destroy (GameObject.Find ("LoadingUI"));
			Application.LoadLevel ("TempScene");
		}
	}
}
