using UnityEngine;

// 인앱상품을 구매해주는 스크립트
public class InAppMG : MonoBehaviour 
{

	// 인앱상품 구매신청에 들어가는 상품 ID
	public string[] ProductIdentifiers;
    
    public int SelectId;      // 선택한 상품의 ID
    
    public bool ContectCheck;          // 인앱 서버 구매 요청 중에 해당 상품에의 구매 요청을 해도 구매가 되도록 해주는 처리
    public float waitingTime;          // 다음 시도가 이루어지기까지 대기하는 처리 시간
    public float timeCount;            // 다시 시도하기까지의 대기 간격(초)
    public int ContectCheck_Count;     // 구매 요청하는 횟수
    
    public Loading_Connect Loading_ConnectMG;  // 로딩 스크립트
    
    public bool Check;
    
    public bool proCheck;
    public string ProjectKey;
    
    public GoogleIABEventListener GoogleIABEventListenerBase;
	
	/// <summary>
	/// Chooses the billing key from the "PlusVision" flag and starts the Google billing plugin
	/// before any purchase can be made.
	/// </summary>
	void Start ()
	{
		// 프로버전일 시
		if(EasySave.loadInt("PlusVision") == 1)
		{
		    proCheck = true;
		}   
		else
		{
			proCheck = false;
		}
		
		// 프로버전일 시
		if(proCheck)
		{
			ProjectKey = "YOUR_PRO_VERSION_PUBLIC_KEY";
		}
		else  // 베이직버전일 시
		{
			// 구글의 인앱프로젝트에 Public Key의 문자열
			ProjectKey = "YOUR_BASIC_VERSION_PUBLIC_KEY";
		}
    	
    	// 구글의 인앱 프로젝트 초기화
    	GoogleIAB.init( ProjectKey );
    	
    	// 이미 사용했고, 바로 사용해도 되는 인앱 아이템들을 소비시킴
    	string[] skus = new string[] 
    	{
    		"az01.gold_10000",
    		"az01.gold_30000",
    		"az01.gold_80000",
    		"az01.gold_200000",
    		"az01.gold_500000",
    		"az01.gold_1500000",
    		"az01.gold_3500000",
    		"az01.gold_8000000",
    		"az01.fund_100",
    		"az01.fund_300",
    		"az01.fund_800",
    		"az01.fund_2000",
    		"az01.fund_5000",
    		"az01.fund_15000",
    		"az01.fund_35000",
    		"az01.fund_80000"
    	};
    	// Asks the plugin about these ids. This method does not read the results.
    	GoogleIAB.queryInventory( skus );
    	
    	// 인앱 요청 허용 
    	PlayerPrefs.SetInt("ContectCheck", 0);
    	// SelectId -1 means no product is chosen. Writing "ContectCheck" as 0 just above keeps
    	// FixedUpdate idle until a purchase starts.
    	SelectId = -1;
    	// Seconds between purchase retries in FixedUpdate.
    	timeCount = 7.0f;
    	// A child named "loadingMG" with a Loading_Connect component must exist, or the purchase
    	// methods throw when they show the spinner.
    	Loading_ConnectMG = transform.Find("loadingMG").GetComponent("Loading_Connect") as Loading_Connect;
	}
	
	// 인앱 아이템._골드 구매
	public void Purchase_InAppGold(int _index)
	{
		ProductIdentifiers = new string[1];
      	
		bool Check = true;
		// Index 1 to 8 picks a gold product. Pro builds use the "azhgp." ids and the others use
		// "azhg.". Any other index changes nothing and starts no request.
		switch(_index)
		{
			// 작은 금고
			case 1: 
				if(proCheck)
					ProductIdentifiers[0] =  "azhgp.gold_10000";
				else
					ProductIdentifiers[0] =  "azhg.gold_10000";
				break;
      	
			// 중간 금고
			case 2: 
				if(proCheck)
					ProductIdentifiers[0] =  "azhgp.gold_30000";
				else
					ProductIdentifiers[0] =  "azhg.gold_30000";
				break;
  
			// 큰 금고
			case 3:  
				if(proCheck)
					ProductIdentifiers[0] =  "azhgp.gold_80000";
				else
					ProductIdentifiers[0] =  "azhg.gold_80000";
				break;
  	
			// 특대 금고
			case 4:  
				if(proCheck)
					ProductIdentifiers[0] =  "azhgp.gold_200000";
				else
					ProductIdentifiers[0] =  "azhg.gold_200000";
				break;
  		
			// 작은 금고 x5
			case 5: 
				if(proCheck)
					ProductIdentifiers[0] =  "azhgp.gold_500000";
				else
					ProductIdentifiers[0] =  "azhg.gold_500000";
				break;
  	
			// 중간 금고 x5
			case 6: 
				if(proCheck)
					ProductIdentifiers[0] =  "azhgp.gold_1500000";
				else
					ProductIdentifiers[0] =  "azhg.gold_1500000";
				break;
  	
			// 큰 금고 x5
			case 7:  
				if(proCheck)
					ProductIdentifiers[0] =  "azhgp.gold_3500000";
				else
					ProductIdentifiers[0] =  "azhg.gold_3500000";
				break;
  	
  			// 특대 금고 x5
			case 8:  
				if(proCheck)
					ProductIdentifiers[0] =  "azhgp.gold_8000000";
				else
					ProductIdentifiers[0] =  "azhg.gold_8000000";
				break;  	
			default:
				Check = false;
				break;
		}

		if(Check)
		{
			SelectId = _index;
			ContectCheck = true;
			// Consumes before buying, so an earlier copy of the same product that was never
			// consumed does not block the new purchase.
			GoogleIAB.consumeProduct(ProductIdentifiers[0]);
			GoogleIAB.purchaseProduct(ProductIdentifiers[0]);
			
			// 기다리는 타임을 적용
			waitingTime = Time.timeSinceLevelLoad + timeCount;
			
			// 콘텍트 횟수 초기화
			ContectCheck_Count = 0;
			
			// 상점 이용 상태로 변경
			PlayerPrefs.SetInt("StoreState", 1);
			
			// 로딩 on
			Loading_ConnectMG.Update_Show(true);
			
			// 콘텍트 체크 상태로 변경
			PlayerPrefs.SetInt("ContectCheck",1);
		}	
	}
	
	// 인앱 아이템._캐시 구매
	public void Purchase_InAppCash(int _index)
	{
		// 배열의 수 정한다 = 1
		ProductIdentifiers = new string[1];
      	
		bool Check = true;
		// Same scheme as the gold purchase, but for the "fund_" products. Any index outside 1 to 8
		// does nothing.
		switch(_index)
		{
			// 캐시 1
			case 1: 
				if(proCheck)
					ProductIdentifiers[0] =  "azhgp.fund_100";
				else
					ProductIdentifiers[0] =  "azhg.fund_100";
				break;
      	
			// 캐시 2
			case 2: 
				if(proCheck)
					ProductIdentifiers[0] =  "azhgp.fund_300";
				else
					ProductIdentifiers[0] =  "azhg.fund_300";
				break;
  
			// 캐시 3
			case 3:  
				if(proCheck)
					ProductIdentifiers[0] =  "azhgp.fund_800";
				else
					ProductIdentifiers[0] =  "azhg.fund_800";
				break;
  	
			// 캐시 4
			case 4:  
				if(proCheck)
					ProductIdentifiers[0] =  "azhgp.fund_2000";
				else
					ProductIdentifiers[0] =  "azhg.fund_2000";
				break;
  		
			// 캐시 5
			case 5: 
				if(proCheck)
					ProductIdentifiers[0] =  "azhgp.fund_5000";
				else
					ProductIdentifiers[0] =  "azhg.fund_5000";
				break;
  	
			// 캐시 6
			case 6: 
				if(proCheck)
					ProductIdentifiers[0] = "azhgp.fund_15000";
				else
					ProductIdentifiers[0] = "azhg.fund_15000";
				break;
  	
			// 캐시 7
			case 7:  
				if(proCheck)
					ProductIdentifiers[0] = "azhgp.fund_35000";
				else
					ProductIdentifiers[0] = "azhg.fund_35000";
				break;
  	
  			// 캐시 8
			case 8:
				if(proCheck)
					ProductIdentifiers[0] = "azhgp.fund_80000";
				else
					ProductIdentifiers[0] = "azhg.fund_80000";
				break;  	
			default:
				Check = false;
				break;
		}

		if(Check)
		{
			SelectId = _index;
			ContectCheck = true;
			
			// 콘텍트 횟수 초기화
			ContectCheck_Count = 0;
			
			GoogleIAB.consumeProduct(ProductIdentifiers[0]);
			GoogleIAB.purchaseProduct(ProductIdentifiers[0]);
			
			// 기다리는 타임을 적용
			waitingTime = Time.timeSinceLevelLoad + timeCount;
			
			// 상점 이용 상태로 변경
			PlayerPrefs.SetInt("StoreState", 1);
			
			// 콘텍트 체크 상태로 변경
			PlayerPrefs.SetInt("ContectCheck",1);
			
			// 로딩 on
			Loading_ConnectMG.Update_Show(true);
		}	
	}
	
	// 텀을 두고 갱신함(구매 중에 재구매 요청을 하면 인앱 서버인 구글서버에 이전 요청이 끝나야지만
	// 다음 요청을 받을 수 있기 때문)
	private void FixedUpdate()
	{
		// The loop is driven by the PlayerPrefs value, not the field. Any code that writes
		// "ContectCheck" as 0 stops the retries.
		if(PlayerPrefs.GetInt("ContectCheck") == 1)
		{
			// 너무 많은 요청 시 5번으로 끝냄
			if(ContectCheck_Count > 5)
			{
				// 콘텍트 횟수 초기화
				ContectCheck_Count = 0;
				
				// 구매중 상태를 끝낸다.
				ContectCheck = false;
				PlayerPrefs.SetInt("ContectCheck", 0);
				
				// 구매에 이상이 있으므로 실패처리
				Check = false;
				
				// 문구 전환을 위해 3으로 변경
				PlayerPrefs.SetInt("StoreState", 3);
				
				// 로딩 off
				Loading_ConnectMG.Update_Show(false);
				return;
			}
			
			// Each retry consumes first and then purchases again, matching the order used in the
			// purchase methods.
			if(waitingTime < Time.timeSinceLevelLoad)
			{
				// 구글의 인앱 프로젝트로 아이템을 소비시킴
				GoogleIAB.consumeProduct(ProductIdentifiers[0]);
				
				// 콘텍트 카운트 수 증가
				ContectCheck_Count++;
				
				// 현재시간 + 7f(초)를 설정
				waitingTime = Time.timeSinceLevelLoad + timeCount;
				
				// 구글의 인앱 프로젝트로 아이템 요청
				GoogleIAB.purchaseProduct(ProductIdentifiers[0]);
			}			
		}
	}
}
