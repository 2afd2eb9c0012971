/*
 * On start, finds the child "Num" label and shows either a stage number or a localized survival
 * caption, chosen from saved stage values.
 */
using UnityEngine;

public class StageNumLabel : MonoBehaviour
{

    [SerializeField]
    private UILabel NumberBase;
    private Transform NumberTrans;
    

    void Start()
    {
        this.Init();
        this.Update_Stage();
    }

    private void Init()
    {
        NumberTrans = transform.Find("Num");
        this.NumberBase = NumberTrans.GetComponent("UILabel") as UILabel;
    }

    private void Update_Stage()
    {
        int MaxStage;
        MaxStage = EasySave.loadInt("StoryStage");
        int NStage = EasySave.loadInt("NowStage");
        // A saved NowStage of 0 selects the survival caption branch.
        if (NStage != 0)
        {
            // In mission mode type 1, the saved stage is shown as it is.
            if (EasySave.loadInt("MissionModeType") == 1)
            {
                NStage = EasySave.loadInt("NowStage");
            }
            else
            {
                // Otherwise the next stage is shown, capped at StoryStage. For example, NowStage 5
                // shows 6 when StoryStage is 10, and shows 5 when StoryStage is 5.
                if ((NStage + 1) > MaxStage)
                {
                    NStage = MaxStage;
                }
                else
                {
                    NStage++;
                }
                // If the stage after the shown one would exceed the saved "MaxStage", the label
                // shows 150 instead.
                if ((NStage + 1) > EasySave.loadInt("MaxStage"))
                {
                    NStage = 150;
                }
            }
            NumberTrans.localScale = new Vector3(27f, 27f, 1f);
            NumberBase.text = NStage.ToString();
        }
        else
        {      
            // Korean uses a Korean font at a smaller scale, and every other language gets the
            // alphabet font with the English caption.
            switch (Application.systemLanguage)
            {
                case SystemLanguage.Korean:
                    NumberBase.font =  Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
                    NumberTrans.localScale = new Vector3(10f, 10f, 1f);
                    NumberBase.text = "서바이벌";
                   break;
                case SystemLanguage.English:
                    NumberBase.font =  Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                    NumberBase.text = "survival";
                    NumberTrans.localScale = new Vector3(14f, 14f, 1f);
                    break;
                default:
                    NumberBase.font =  Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                    NumberBase.text = "survival";
                    NumberTrans.localScale = new Vector3(14f, 14f, 1f);
                    break;
            }
        }
    }
}
