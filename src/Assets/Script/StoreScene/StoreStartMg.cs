using UnityEngine;

public class StoreStartMg : MonoBehaviour 
{
	// 상점 게임 오브젝트
	public GameObject StoreOb = null;
	// 로딩 실행 확인 플래그
	public bool LoadingCheck = false;
	// 로딩 정보 클래스
	public LoadingMg LoadingBase = null;

	// 드래그 설정용 오브젝트
	public GameObject DragOb = null;
	//임시로 저장해둘 변수
	public DeviceOrientation TempDeviceOrientation;
	
	public GameObject StoreTip = null;

	// Use this for initialization
	void Start () 
	{
		// 로딩 정보 얻어오기
		LoadingBase = transform.Find("Loading").GetComponent("LoadingMg") as LoadingMg;
		// 로딩 플래그 on
		LoadingCheck = true;
		
		// Seed with the starting orientation so the screen turns only after the device actually
		// moves.
		TempDeviceOrientation = Input.deviceOrientation;
	}
	
	public void FixedUpdate () 
	{
		
		//스크린의 방향은 현재 기기의 방향과 같도록 설정
		//즉, 폰을 옆으로 돌리지 않는 한 폰은 가로모드이며
		//스크린 역시 가로모드이게 되는 것
		if (TempDeviceOrientation != Input.deviceOrientation) 
		{
			// Only the two landscape orientations are followed; portrait, face up or unknown leave
			// the screen as it is.
			if (Input.deviceOrientation == DeviceOrientation.LandscapeRight) 
			{
				if (Screen.orientation != ScreenOrientation.LandscapeRight) 
				{
					Screen.orientation = ScreenOrientation.LandscapeRight;
					// The stored value changes only when the screen was turned, so an already
					// matching screen is rechecked next step.
					TempDeviceOrientation = Input.deviceOrientation;
				}
			}
			else if(Input.deviceOrientation == DeviceOrientation.LandscapeLeft)
			{
				if (Screen.orientation != ScreenOrientation.LandscapeLeft) 
				{
					Screen.orientation = ScreenOrientation.LandscapeLeft;
					TempDeviceOrientation = Input.deviceOrientation;
				}
			}
		}
	}

	// Update is called once per frame
	void Update () 
	{
		// 로딩 플래그 on 시
		if (LoadingCheck)
		{
			// 로딩 완료시
			if (LoadingBase.LoadingCount == 11)
			{
				// 로딩 플래그 off
				LoadingCheck = false;
				// 상점 온오브젝트
				StoreOb.SetActiveRecursively(true);
				StoreTip.SetActiveRecursively(true);
				// 로딩 드래그 off
				DragOb.SetActiveRecursively(false);
			}
		}
	}
}
