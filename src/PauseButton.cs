using UnityEngine;

public class PauseButton : MonoBehaviour
{
	//=============================================

	private GameSystemMgrScript systemMgr;
	//=============================================

	// Use this for initialization
	void Start ()
	{
		//-------------------------------------------------------
		// Inspector에서 Drag & Drog로 접근 하지 않고 직접 컴포넌트에 접근하는 방식

		// 게임 매니저 스크립트
		systemMgr = GameObject.Find( "GameSystemMgr" ).GetComponent<GameSystemMgrScript>() ;
		//=============================================
	}
	//=============================================

	void Update ()
	{

	}
	//=============================================

	void OnClick ()
	{
		//-------------------------------------------------
		
		Time.timeScale = 0.0f; //일시 정지
		// A timeScale of zero freezes only scaled time, so resuming must restore timeScale as well
		// as GameState and the UI scene.
		systemMgr.GameState = "Pause" ;
		
		systemMgr.uiSceneMgr.SetUIScene( "PauseUI" ) ;
		//-------------------------------------------------
	}
	//=============================================
}
