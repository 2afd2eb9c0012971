using UnityEngine;

public class ReloadButton : MonoBehaviour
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
		//다 찾다면 리턴
		if( systemMgr.MyGuns[systemMgr.usePerkNumber, systemMgr.useGunNumber].m_MaxBulletCount 
		   == systemMgr.MyGuns[systemMgr.usePerkNumber, systemMgr.useGunNumber].m_BulletCount )
		{
			// A full magazine needs no reload.
			return ;
		}

		//장전중이라면 리턴
		if( systemMgr.IsReload )
		{
			return ;
		}


		// This only raises the request flag. IsReload stays false here, so the reload itself is
		// not started by this button.
		systemMgr.IsReloadBtn = true;
		systemMgr.IsReload = false ;

	}
	//=============================================
}
