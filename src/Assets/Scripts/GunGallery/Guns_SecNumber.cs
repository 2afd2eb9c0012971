/*
 * Shows a float value followed by a seconds unit label. Init caches the value label and the unit
 * label and sets the unit's font and text from the device language. Update_MyState then hides the
 * object or shows the value, tinting it green for the raise and lower states.
 */
using UnityEngine;

public class Guns_SecNumber : MonoBehaviour {

    public int MyState;
    public bool ApplyTestState;
    public float TestValue;
    public UILabel UIFontBase;
    public UILabel SecBase;
    public Transform myTransform;
    void Start()
    {
    }
    void Init()
    {
        myTransform = transform;
        UIFontBase = transform.Find("Label").GetComponent("UILabel") as UILabel;
        SecBase = transform.Find("Sec").GetComponent("UILabel") as UILabel;
        // Korean devices get the Korean font and Korean unit text; English and every other
        // language use the bebas font with sec. The fonts load through Resources, so those assets
        // must sit under a Resources folder.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Korean:
                {
                    SecBase.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
                    SecBase.text = "초";
                } break;
            case SystemLanguage.English:
                {
                    SecBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                    SecBase.text = "sec";
                } break;
            default:
                {
                    SecBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
                    SecBase.text = "sec";
                } break;
        }
    }
    /// <summary>
    /// State 0 hides, 1 shows the value as is, and 2 and 3 show it tinted green; any other state
    /// does nothing.
    /// </summary>
    public void Update_MyState(int _State, float _value)
    {
        switch (_State)
        {
            case 0: Process_Blank(); break;
            case 1: Process_CurrentLevel(_value); break;
            case 2: Process_UpLevel(_value); break;
            case 3: Process_DownLevel(_value); break;
        }
    }
    void Process_Blank()
    {
        if (!UIFontBase)
        {
            this.Init();
        }
        // myTransform is set only by Init; the lazy call above covers this, because Init sets
        // UIFontBase and myTransform together.
        myTransform.localPosition = new Vector3(transform.localPosition.x, 10000f, transform.localPosition.z);
    }
    void Process_CurrentLevel(float _Num)
    {
        int i = 0;
        if (!UIFontBase)
        {
            this.Init();
        }
        myTransform.localPosition = new Vector3(transform.localPosition.x, 0f, transform.localPosition.z);
        // float.ToString uses the current culture, so 2.5 can become 2,5; the loop copies the
        // characters without change.
        string _newstr = _Num.ToString();
        string _trueStr = string.Empty;
        for (i = 0; i < _newstr.Length; i++)
        {
            _trueStr += _newstr[i];
        }
        // The colour is left as is, so a green tint from an earlier call stays.
        UIFontBase.text = _trueStr;
    }
    void Process_UpLevel(float _Num)
    {
        int i = 0;
        if (!UIFontBase)
        {
            this.Init();
        }
        string _newstr = _Num.ToString();
        myTransform.localPosition = new Vector3(transform.localPosition.x, 0f, transform.localPosition.z);
        string _trueStr = string.Empty;
        for (i = 0; i < _newstr.Length; i++)
        {
            _trueStr += _newstr[i];
        }
        UIFontBase.text = _trueStr;
        UIFontBase.color = new Color(0.4f, 0.97f, 0.23f, 1f);
    }
    void Process_DownLevel(float _Num)
    {
        int i = 0;
        if (!UIFontBase)
        {
            this.Init();
        }
        string _newstr = _Num.ToString();
        myTransform.localPosition = new Vector3(transform.localPosition.x, 0f, transform.localPosition.z);
        string _trueStr = string.Empty;
        transform.localPosition = new Vector3(transform.localPosition.x, 0f, transform.localPosition.z);
        for (i = 0; i < _newstr.Length; i++)
        {
            _trueStr += _newstr[i];
        }
        UIFontBase.text = _trueStr;
        UIFontBase.color = new Color(0.4f, 0.97f, 0.23f, 1f);
    }
    void Update()
    {
        // Test hook: replays MyState with TestValue once when ApplyTestState is ticked.
        if (ApplyTestState)
        {
            ApplyTestState = false;
            Update_MyState(MyState, TestValue);
        }
    }
}
