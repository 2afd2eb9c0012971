/*
 * Shows a pair of numbers, upper and lower around a slash sprite, or hides the whole widget.
 * Update_MyState routes a state code to one handler. Each number handler writes the two array
 * values into UpNum and DownNum and sets the local y to 0. The blank state instead moves y to
 * 10000 to push the widget out of view. Init binds the labels lazily, the first time a handler
 * finds UIFontUpBase unset.
 */
using UnityEngine;

public class Guns_Bullet : MonoBehaviour
{
    public Transform SashTrans          ; // 해당 숫자 뒤에 배경에서 슬래쉬처럼 보이는 UI 스프라이트의 트랜스폼
    public int MyState;
    /// <summary>
    /// Inspector test switch: when it is set, the next Update runs Update_MyState once with MyState
    /// and TestValue, then clears it.
    /// </summary>
    public bool ApplyTestState;
    public int[] TestValue;

    public UILabel UIFontUpBase         ; // 위에 나온느 숫자에 대한 컴포넌트
    public UILabel UIFontDownBase       ; // 슬래쉬 뒤에 숫자에 대한 컴포넌트
    public Transform myTransform        ; // 자신의 트랜스폼

    // Use this for initialization
    void Start()
    {
    }
    void Init()
    {
        myTransform = transform;
        UIFontUpBase = transform.Find("UpNum").GetComponent("UILabel") as UILabel;
        UIFontDownBase = transform.Find("DownNum").GetComponent("UILabel") as UILabel;
    }
    /// <summary>
    /// Updates my state.
    /// </summary>
    /// <param name="_State">0 : 정지 1 : 생성혹은 현재 레벨 2: 증가 3: 감소 </param>
    /// <param name="_value">밸류 값.</param>
    public void Update_MyState(int _State, int[] _value)
    {
        // Codes outside 0 to 3 match no case and change nothing. Codes 1 to 3 read two elements of
        // _value, so it must hold at least two. Code 0 never reads it, so null is fine there.
        switch (_State)
        {
            case 0: //정지
                Process_Blank();
                break;
            case 1: //현재 레벨
                Process_CurrentLevel(_value);
                break;
            case 2: // 증가
                Process_UpLevel(_value);
                break;
            case 3: // 감소
                Process_DownLevel(_value);
                break;
        }
    }

    void Process_Blank()
    {
        // Unity converts an unassigned or destroyed component to false, so Init binds the labels
        // and myTransform on first use.
        if (!UIFontUpBase)
        {
            this.Init();
        }
        myTransform.localPosition = new Vector3(myTransform.localPosition.x, 10000f, myTransform.localPosition.z);

    }
    void Process_CurrentLevel(int[] _Num)
    {
        if (!UIFontUpBase)
        {
            this.Init();
        }

        myTransform.localPosition = new Vector3(myTransform.localPosition.x, 0f, myTransform.localPosition.z);
        string MyTempNum = _Num[0].ToString();
        string MyTempText = string.Empty;

        // Copies the digits one char at a time, so the text equals the number's ToString; for 120
        // it yields "120".
        for (int i = 0; i < MyTempNum.Length; i++)
        {
            MyTempText += MyTempNum[i];
        }
        UIFontUpBase.text = MyTempText;

        MyTempNum = _Num[1].ToString();
        MyTempText = string.Empty;

        for (int i = 0; i < MyTempNum.Length; i++)
        {
            MyTempText += MyTempNum[i];
        }
        UIFontDownBase.text = MyTempText;
    }

    void Process_UpLevel(int[] _Num)
    {
        if (!UIFontUpBase)
        {
            this.Init();
        }
        myTransform.localPosition = new Vector3(myTransform.localPosition.x, 0f, myTransform.localPosition.z);
        string MyTempNum = _Num[0].ToString();
        string MyTempText = string.Empty;

        for (int i = 0; i < MyTempNum.Length; i++)
        {
            MyTempText += MyTempNum[i];
        }
        // Green tint on both labels marks next-level values.
        UIFontUpBase.color = new Color(0.4f, 0.97f, 0.23f, 1.0f);
        UIFontUpBase.text = MyTempText;

        MyTempNum = _Num[1].ToString();
        MyTempText = string.Empty;

        for (int i = 0; i < MyTempNum.Length; i++)
        {
            MyTempText += MyTempNum[i];
        }
        UIFontDownBase.color = new Color(0.4f, 0.97f, 0.23f, 1.0f);
        UIFontDownBase.text = MyTempText;
    }

    void Process_DownLevel(int[] _Num)
    {
        myTransform.localPosition = new Vector3(myTransform.localPosition.x, 0f, myTransform.localPosition.z);
        string MyTempNum = _Num[0].ToString();
        string MyTempText = string.Empty;

        for (int i = 0; i < MyTempNum.Length; i++)
        {
            MyTempText += MyTempNum[i];
        }
        UIFontUpBase.text = MyTempText;

        MyTempNum = _Num[1].ToString();
        MyTempText = string.Empty;

        for (int i = 0; i < MyTempNum.Length; i++)
        {
            MyTempText += MyTempNum[i];
        }
        UIFontDownBase.text = MyTempText;

    }

    void Update()
    {
        if (ApplyTestState)
        {
            ApplyTestState = false;
            Update_MyState(MyState, TestValue);
        }
    }
}
