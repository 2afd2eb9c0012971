using System;
using UnityEngine;

public class SensitivityConotrol : MonoBehaviour
{
    private UIScrollBar UIScrollBase    ; //사운드와 이펙트용으로 사용 되는 스크롤바 UIScrollBar스크립트입니다.
    private float TempScrollBar         ; //스크롤바를 동작할시 비교 되는 값을 저장해서 실제 값과 다를 시 업데이트 하게 되는 변수입니다.

    private int SensValue       ; // 조작감도 스크롤바 값을 정수로 변경해서 저장하기 위한 변수입니다.
    private UISprite CancleIConBase;// 스크롤 바 우측에 표시 되는 삭제 마크의 UI스프라이트 컴포넌트
    private Transform Cancle_Trans ; // 스크롤 바 우측에 있는 삭제 마크의 트랜스폼
    private UILabel LabelBase      ; // 옵션텍스트의 UI라벨 컴포넌트

    void Start()
    {
        UIScrollBase = transform.Find("Scroll Bar").GetComponent("UIScrollBar") as UIScrollBar;
        LabelBase = transform.Find("Label").GetComponent("UILabel") as UILabel;

        TempScrollBar = EasySave.loadInt("SensValue");
        SensValue = EasySave.loadInt("SensValue");
        UIScrollBase.scrollValue = EasySave.loadInt("SensValue")/10f;

        Cancle_Trans = transform.Find("Cancle_Icon");
        CancleIConBase = Cancle_Trans.GetComponent("UISprite") as UISprite;

        if (SensValue == 0)
        {
            Cancle_Trans.localPosition = new Vector3(Cancle_Trans.localPosition.x, -1.38f, Cancle_Trans.localPosition.z);
        }
        else
        {
            Cancle_Trans.localPosition = new Vector3(Cancle_Trans.localPosition.x, 10000f, Cancle_Trans.localPosition.z);
        }
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Korean:
                LabelBase.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
                LabelBase.text = " 조작감도";
                break;
            case SystemLanguage.English:
                LabelBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                LabelBase.text = "contorl sensitivity";
                break;

            default:
                LabelBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                LabelBase.text = "contorl sensitivity";
                break;
        }
    }

    // FixedUpdate는 무조건 프레임이 고정 되어있기 때문에 스크롤바 이벤트를 체크하기 위해서 사용했습니다.
    void FixedUpdate()
	{
		if(TempScrollBar != UIScrollBase.scrollValue)
		{	//스크롤바의 값이 다를시 동작

            TempScrollBar = UIScrollBase.scrollValue;
            SensValue = System.Convert.ToInt32(Mathf.Round(TempScrollBar * 10f));
            EasySave.saveInt(SensValue, "SensValue");
			
			if(SensValue == 0)
			{
				Cancle_Trans.localPosition = new Vector3(Cancle_Trans.localPosition.x, -1.38f, Cancle_Trans.localPosition.z);
			}
			else
			{
				Cancle_Trans.localPosition = new Vector3(Cancle_Trans.localPosition.x, 10000f, Cancle_Trans.localPosition.z);
			}
		}
	}
}
