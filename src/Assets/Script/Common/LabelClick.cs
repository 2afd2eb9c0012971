using UnityEngine;

// 정보창 버튼 (1: 개발사 SNS 탭, 2: 만든 사람 탭, 3: 닫기) -> LabelMg.Update_Click
public class LabelClick : MonoBehaviour {

	[SerializeField]
	LabelMg LabelBase;

	[SerializeField]
	int ClickIndex;

	void Start () 
	{
		LabelBase = GameObject.Find ("07 Info").GetComponent ("LabelMg") as LabelMg;
	}

	void OnClick()
	{
		if( PlayerPrefs.GetInt( "StoreTouch" ) == 1 )
		{
			CommonMg.Instance().PlaySound( "YES" );
			LabelBase.Update_Click( ClickIndex );
		}
	}
}
