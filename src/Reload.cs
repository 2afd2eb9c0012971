/*
 * Plays a 13-frame reload animation on the attached sprite. Update_TimeCount starts it at the
 * origin for a given duration, then Update advances one frame per interval and moves the sprite to
 * y 10000 after the last frame.
 */
using UnityEngine;

public class Reload : MonoBehaviour 
{
	//=============================================
	
	public UISprite LoadingBase ;

	public float NowTime ;		//현재 시간

	public int LoadingCount ;	//로딩카운트

	public float TimeCount ;		//시간카운트

	public float _TimeCount ;		//시간카운트

	public bool Loading = false ;
	//=============================================

	void Start ()
	{
		LoadingBase = GetComponent ( "UISprite" ) as UISprite ;			
	}
	
	public void Update_TimeCount( float _time )
	{
		// Seconds per frame; for example, 2.6 seconds gives 0.2 seconds per frame.
		TimeCount = _time/13f ;				// 로딩 시간 / 이미지 개수 ( 13장 ) 
		LoadingCount = 0 ;
		Loading = true ;
		
		transform.localPosition = new Vector3( 0.0f, 0.0f, 0.0f ) ;
		LoadingBase.spriteName = "reload_0" ;		
	}
	
	void Update () 
	{
		
		// 리로드 중이라면 TimeCount마다 한번씩 이미지 체인지
		if(Loading == true && NowTime < Time.timeSinceLevelLoad )
		{
			NowTime = Time.timeSinceLevelLoad + TimeCount ;
			LoadingCount = LoadingCount + 1 ;

			// Clamped so the sprite name stays at reload_12, the last frame.
			if(LoadingCount>12)
			{
				LoadingCount = 12 ;
				Loading = false ;
				transform.localPosition = new Vector3( 0.0f, 10000.0f,0.0f ) ;
			}
			
			LoadingBase.spriteName = "reload_"+LoadingCount ;
			
		}
		
	}
}
