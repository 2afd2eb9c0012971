/*
 * Shows a float value on a child label named Label. The value is either hidden or placed at local
 * y 0 as text, with a green tint for the raise and lower states.
 */
using UnityEngine;

public class Guns_LevelNumber : MonoBehaviour {

    public Transform[] Numbers;
    public UISprite[] NumbersBase;
    public Transform LevelTrans;
    public UISprite LevelBase;
    public int MyState;
    public bool ApplyTestState;
    public float TestValue;
    public UILabel UIFontBase;
    public Transform myTransfrom;

    void Start()
    {
    }
    /// <summary>
    /// Run lazily by the Process methods whenever UIFontBase is empty. It also caches myTransfrom,
    /// which those methods move, so both are set together.
    /// </summary>
    void Init()
    {
        myTransfrom = transform;
        UIFontBase = transform.Find("Label").GetComponent("UILabel") as UILabel;
    }
    /// <summary>
    /// State 0 hides, 1 shows the value, and 2 and 3 show it tinted; other states are ignored.
    /// </summary>
    public void Update_MyState(int _State, float _value)
    {
        switch (_State)
        {
            case 0: Process_Blank(); break;
            case 1: Process_CurrentLevel(_value); break;
            case 2: Process_UpLevel(_value); break;
            case 3: Process_DownLevel(_value);  break;
        }
    }
    void Process_Blank()
    {
        if (!UIFontBase)
        {
            this.Init();
        }
        myTransfrom.localPosition = new Vector3(myTransfrom.localPosition.x, 10000f, myTransfrom.localPosition.z);
    }
    void Process_CurrentLevel(float _Num)
    {
        if (!UIFontBase)
        {
            this.Init();
        }
        myTransfrom.localPosition = new Vector3(myTransfrom.localPosition.x, 0f, myTransfrom.localPosition.z);
        // float.ToString follows the current culture, so 1.5 may appear as 1,5 on some devices;
        // the loop below copies that text unchanged.
        string _newstr = _Num.ToString();
        string _trueStr = string.Empty;
        for (int i = 0; i < _newstr.Length; i++)
        {
            _trueStr += _newstr[i];
        }
        // The colour is not touched here, so a tint from an earlier raise or lower call remains.
        UIFontBase.text = _trueStr;
    }
    void Process_UpLevel(float _Num)
    {
        if (!UIFontBase)
        {
            this.Init();
        }
        string _newstr = _Num.ToString();
        string _trueStr = string.Empty;
        myTransfrom.localPosition = new Vector3(myTransfrom.localPosition.x, 0f, myTransfrom.localPosition.z);
        for (int i = 0; i < _newstr.Length; i++)
        {
            _trueStr += _newstr[i];
        }
        UIFontBase.text = _trueStr;
        UIFontBase.color = new Color(0.4f, 0.97f, 0.23f, 1f);
    }
    void Process_DownLevel(float _Num)
    {
        if (!UIFontBase)
        {
            this.Init();
        }
        string _newstr = _Num.ToString();
        string _trueStr = string.Empty;
        myTransfrom.localPosition = new Vector3(myTransfrom.localPosition.x, 0f, myTransfrom.localPosition.z);
        for (int i = 0; i < _newstr.Length; i++)
        {
            _trueStr += _newstr[i];
        }
        UIFontBase.text = _trueStr;
        UIFontBase.color = new Color(0.4f, 0.97f, 0.23f, 1f);
    }
    void Update()
    {
        // Test hook: ApplyTestState replays MyState with TestValue once, then resets.
        if (ApplyTestState)
        {
            ApplyTestState = false;
            Update_MyState(MyState, TestValue);
        }
    }
}
