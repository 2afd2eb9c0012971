using UnityEngine;

public class SubCatalogClick : MonoBehaviour 
{
	// 서브 메뉴 위치 (첫번째,두번째,세벅째,네번째)
	public int MenuIndex;
	// 서브 메뉴 선택 갱신 처리 클래스
	private SubCatalogMg
		SubCatalogBase = null;
	
	// Use this for initialization
	void Start () 
	{
		SubCatalogBase = GameObject.Find ("03 SUB_Catalog").GetComponent("SubCatalogMg") as SubCatalogMg;
	}

	void OnClick()
	{
		// Clicks do nothing unless StoreTouch is 1; an unset key reads as 0.
		if (PlayerPrefs.GetInt ("StoreTouch") == 1) 
		{
			CommonMg.Instance().PlaySound("YES");
			SubCatalogBase.Update_ClickIndex(MenuIndex);
		}
	}
}
