/*
 * Sets the option panel's title text and font once at Start, from the device language.
 */
using UnityEngine;

public class OptionLabel : MonoBehaviour
{
    private UILabel LabelBase   ; // 옵션텍스트의 UI라벨 컴포넌트
    // Use this for initialization
    void Start()
    {
        LabelBase = transform.Find("Label").GetComponent("UILabel") as UILabel;

        // Only Korean gets the Korean font and text. English and every other language share the
        // alphabet font and the English title.
        switch (Application.systemLanguage)
        { //언어별 처리 
            case SystemLanguage.Korean:
                LabelBase.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
                LabelBase.text = "게임 옵션";
                break;
            case SystemLanguage.English:
                LabelBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                LabelBase.text = "ingame option";
                break;

            default:
                LabelBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                LabelBase.text = "ingame option";
                break;
        }
    }
}
