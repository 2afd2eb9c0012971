using UnityEngine;

public class NextButton : MonoBehaviour
{
	//=============================================

	private GameSystemMgrScript systemMgr;
	
	private FadeInOut FadeMG;
	//=============================================

	// Use this for initialization
	void Start ()
	{
		//-------------------------------------------------------
		// Inspector에서 Drag & Drog로 접근 하지 않고 직접 컴포넌트에 접근하는 방식

		// 게임 매니저 스크립트
		systemMgr = GameObject.Find( "GameSystemMgr" ).GetComponent<GameSystemMgrScript>() ;
		
		// 페이드 스크립트
		FadeMG = GameObject.Find("FadeMG").GetComponent("FadeInOut") as FadeInOut; 
		//=============================================
	}
	//=============================================

	void Update ()
	{

	}
	//=============================================

	void OnClick ()
	{
		//정돈 중이면 재시작은 리턴한다.
		if( systemMgr.resultUIScene.MedalCount > 0 )
		{
			// While MedalCount is above zero the click is ignored, so neither scene below is
			// chosen until the count reaches zero.
			return;
		}

		//-------------------------------------------------------
		//현재 최신 스테이지 일때 불러오기

		// 현재 스테이지 번호가 MaxStage 이상이면
		if( systemMgr.currentStageNumber >= EasySave.loadInt("MaxStage") )
		{
			// ★ MissionModeType초기화  
			EasySave.saveInt( 0, "MissionModeType" ) ;
			
			// At or past the saved MaxStage the player goes to the congratulation scene instead of
			// the store. Both branches store the scene name before setting FadeOut.
			PlayerPrefs.SetString( "Scene", "congratulationScene" ) ; 

			//페이드 아웃
			FadeMG.FadeOut = true; 
		}
		else
		{
			// ★ MissionModeType초기화
			EasySave.saveInt( 0, "MissionModeType" ) ;

			PlayerPrefs.SetString( "Scene", "03 Store" ) ; 

			//페이드 아웃
			FadeMG.FadeOut = true; 
		}
	}
	//=============================================
}
