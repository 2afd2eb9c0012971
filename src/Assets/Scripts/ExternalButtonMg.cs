using UnityEngine;

// 메인화면에서 시작하기 버튼을 눌렀을 시 해당 처리를 하는 스크립트
public class ExternalButtonMg : MonoBehaviour 
{
	// 페이드 인아웃 스크립트
	[SerializeField]
	private FadeInOut FadeBase;

	/// <summary>
	/// Which of these two flags is set picks the target scene. Update tests MainMenuMove first, so
	/// it wins if both are true.
	/// </summary>
	private bool MainMenuMove;   // MainMenu씬으로 이동할 것인가?
	private bool GameSceneMove;  // GameScene씬으로 이동할 것인가?
	
	/// <summary>
	/// Update acts only once this is true and FadeBase reports MoveScene. The scene therefore loads
	/// only after the fade-out has finished.
	/// </summary>
	private bool sceneMoveCheck; // 어떤 씬으로 이동할 것인가?
	
	private Transform PlayLabelTrans;   // Play_Label의 Transform
	private Transform StageLabelTrans;  // StageLabel의 Transform
	
	private UILabel PlayBase;   // 시작하기 버튼에 해당되는 <Label> 택스트 컴포넌트
	private UILabel StageBase;  // 스테이지 정보를 나타내는 <Label> 택스트 컴포넌트
	
	void Start () 
	{
		// 택스트 컴포넌트를 연결
		PlayLabelTrans = transform.Find("Label_Play");
		// "Label_Play" and "StageLabel/Label" must exist as children, or Start throws.
		PlayBase = PlayLabelTrans.GetComponent("UILabel") as UILabel;
		StageLabelTrans = transform.Find ("StageLabel").Find("Label");
		StageBase = StageLabelTrans.GetComponent("UILabel") as UILabel;
		
		// 국별별 폰트 및 사이즈 설정
 		switch (Application.systemLanguage)
   		{
   			case SystemLanguage.Korean:  // 한국
				PlayBase.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
				StageBase.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
				PlayBase.text = "시작";
				StageBase.text = "스테이지";
				PlayLabelTrans.localScale = new Vector3 (10f, 10f, 1f);
				StageLabelTrans.localScale = new Vector3 (10f, 10f, 1f);
   				break;
   			case SystemLanguage.English:  // 영문
				PlayBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				StageBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				PlayBase.text = "play";
				StageBase.text = "stage";
				PlayLabelTrans.localScale = new Vector3 (17f, 17f, 1f);
				StageLabelTrans.localScale = new Vector3 (17f, 17f, 1f);
   				break;
   			default:  // 모든 외국 문자 = 영문폰트 사용
				PlayBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				StageBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				PlayBase.text = "play";
				StageBase.text = "stage";
				PlayLabelTrans.localScale = new Vector3 (17f, 17f, 1f);
				StageLabelTrans.localScale = new Vector3 (17f, 17f, 1f);
   		 		break;   			
   		}        		
	}
	
	// 스프라이트가 클릭 되었을 때, 
	private void OnClick()
	{
		// 페이드 인아웃 상태가 작동 중이 아니라면
		if(!FadeBase.bRunning)
		{
			// The fade starts before the flags are set. The scene change still waits for Update to
			// see MoveScene.
			FadeBase.Update_FadeOut();  // 페이드 아웃 상태로 변경
			sceneMoveCheck = true;      // 특정 신으로 이동할 수 있는 상태로 변경
			GameSceneMove = true;       // 시작하기: 게임 씬으로 이동
		}
	}
	
	// 스프라이트가 클릭되지 않았어도 특정 신으로 이동할 수 있게 해주는 함수
	public void Update_ButtonCheck(int _index)
	{
		// 페이드 인아웃 상태가 작동 중이 아니라면
		if(!FadeBase.bRunning)
		{		
			// 인덱스 번호가 1일 시 메인메뉴 씬으로 이동하는 상태로 변경
			// 인덱스 번호가 2일 시 게임 씬으로 이동하는 상태로 변경
			if(_index == 1)
			{
				// Index values other than 1 and 2 change nothing.
				sceneMoveCheck = true;
				MainMenuMove = true;
				GameSceneMove = false;
				FadeBase.Update_FadeOut();
			}
			else if(_index == 2)
			{
				sceneMoveCheck = true;
				GameSceneMove = true;
				MainMenuMove = false;
				FadeBase.Update_FadeOut();
 
			}
		}
	}
	
	private void Update()
	{
		// 신으로 이동할 수 있는 상태이고, 신이동상테가 끝났을 시
		if(sceneMoveCheck && FadeBase.MoveScene)
		{
			// 씬으로 이동하는 PlayerPrefs.GetString("Scene")값을 메인메뉴씬으로 변경하고 
			// 중개 씬인 TempScene씬으로 이동
			if(MainMenuMove)
			{
				// 상점 닫혔음을 알림
				PlayerPrefs.DeleteKey("StoreState");
				// The target scene is stored under "Scene" and TempScene is loaded in between.
				PlayerPrefs.SetString("Scene", "02 MainScene");
				Application.LoadLevel("TempScene");
			}
			
			// 씬으로 이동하는 PlayerPrefs.GetString("Scene")값을 게임씬으로 변경하고 
			// 중개 씬인 TempScene씬으로 이동
			else if(GameSceneMove)
			{
				// 최종 도달 스테이지를 획득
				int MaxStage = EasySave.loadInt("StoryStage");
				
				// 현재 스테이지를 획득
				int TempStage = EasySave.loadInt("NowStage");
					
				// 현재 스테이지가 0이 아니고(0일시 튜토리얼), 현재 미션 모드가 아니라면
				if(0 != TempStage && EasySave.loadInt("MissionModeType") != 1)
				{
					// There is only a default case, so the same stage rule applies to every
					// language. Example: NowStage 3, StoryStage 4, MaxStage 10. Since 3+1 >= 4 and
					// 4 <= 10, the game switches to story mode and NowStage becomes 4. With
					// StoryStage 6 instead, 4 < 6 and 4 < 10, so mission mode is set and NowStage
					// becomes 4. A NowStage of 0 or a MissionModeType of 1 skips all of this.
					switch(Application.systemLanguage)
					{	
						default: // 한국어, 영문 모두
							// 현재 스테이지+1이 마지막 스테이지보다 크거나 같을 시
							if(TempStage+1>=MaxStage)
							{
								// 최종 도달 스테이지가 저장된 최고 스테이지를 초과할 시
								if(MaxStage>EasySave.loadInt("MaxStage"))
								{
									// 이상 현상을 방지하기 위해 미션모드로 타입을 변경
									EasySave.saveInt(1, "MissionModeType");
									TempStage = EasySave.loadInt("MaxStage");
								}
								else // 그 외의 경우 스토리모드로 타입을 변경
								{
									EasySave.saveInt(0, "MissionModeType");
									TempStage = MaxStage;
								}
								
								// 현재 스테이지를 저장
								EasySave.saveInt(TempStage, "NowStage");
							}
							else  // 현재 스테이지가 마지막 스테이지보다 작을 시
							{
									// 현재 스테이지+1이 획득한 스테이지 중 최고 스테이지보다 높거나 같을 시
									// 현재 스테이지+1이 획득한 스테이지 중 최고 스테이지보다 낮을 시 +1을 해서 현재 스테이지 저장
									if(TempStage+1>=EasySave.loadInt("MaxStage"))
										TempStage = EasySave.loadInt("MaxStage");
									else
										TempStage+=1;
									
									// 미션모드 타입 저장
									EasySave.saveInt(1, "MissionModeType");
									// 현재 스테이지 저장
									EasySave.saveInt(TempStage, "NowStage");
							}
							break;
					}
				}
				
				// 상점 닫혔음을 알림
				PlayerPrefs.DeleteKey("StoreState");
				// The scene name is always "Stage1". The stage chosen above is passed on through
				// the saved NowStage.
				PlayerPrefs.SetString("Scene", "Stage1");
				Application.LoadLevel("TempScene");
			}
		}
	}
}
