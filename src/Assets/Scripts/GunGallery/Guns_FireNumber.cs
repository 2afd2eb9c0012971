/*
 * Shows one number on this object's UILabel, either hidden or raised to a fixed height with the
 * value as text, tinted green for the raise and lower states.
 */
using UnityEngine;

public class Guns_FireNumber : MonoBehaviour {

    public Transform[] Numbers;
    public UISprite[] NumbersBase;
    public int MyState;
    public bool ApplyTestState;
    public int TestValue;
    public Transform myTransform;

    public UILabel UIFontBase;

    void Start()
    {
    }
    /// <summary>
    /// Run lazily by each Process method while UIFontBase is still empty, since Start does nothing.
    /// </summary>
    void Init()
    {
        myTransform = transform;
		UIFontBase = transform.GetComponent("UILabel") as UILabel;
    }
    /// <summary>
    /// State 0 hides the label, 1 shows the plain value, and 2 and 3 show the value with a green
    /// tint; any other state does nothing.
    /// </summary>
    public void Update_MyState(int _State, int _value)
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
        // Hidden by moving it to local y 10000; x and z are kept.
        transform.localPosition = new Vector3(transform.localPosition.x, 10000f, transform.localPosition.z);
    }
    void Process_CurrentLevel(int _Num)
    {
        if (!UIFontBase)
        {
            this.Init();
        }
        transform.localPosition = new Vector3(transform.localPosition.x, 11.25f, transform.localPosition.z);
        string _newstr = _Num.ToString();
        string _trueStr = string.Empty;
        // Copies the characters of the int's text one at a time, so the label gets the same string
        // as ToString, including a leading minus for negatives.
        for (int i = 0; i < _newstr.Length; i++)
        {
            _trueStr += _newstr[i];
        }
        // Only text and position change here; the colour stays as it was last set.
        UIFontBase.text = _trueStr;
    }
    void Process_UpLevel(int _Num)
    {
        if (!UIFontBase)
        {
            this.Init();
        }
        string _newstr = _Num.ToString();
        transform.localPosition = new Vector3(transform.localPosition.x, 11.25f, transform.localPosition.z);
        string _trueStr = string.Empty;
        for (int i = 0; i < _newstr.Length; i++)
        {
            _trueStr += _newstr[i];
        }
        UIFontBase.text = _trueStr;
        UIFontBase.color = new Color(0.4f, 0.97f,0.23f,1f);
    }
    void Process_DownLevel(int _Num)
    {
        if (!UIFontBase)
        {
            this.Init();
        }
        string _newstr = _Num.ToString();
        transform.localPosition = new Vector3(transform.localPosition.x, 11.25f, transform.localPosition.z);
        string _trueStr = string.Empty;
        for (int i = 0; i < _newstr.Length; i++)
        {
            _trueStr += _newstr[i];
        }
        UIFontBase.text = _trueStr;
        UIFontBase.color = new Color(0.4f, 0.97f, 0.23f, 1f);
    }
	void Update () {
        // Inspector test hook: ticking ApplyTestState replays MyState with TestValue once, then
        // clears the flag.
        if (ApplyTestState)
        {
            ApplyTestState = false;
            Update_MyState(MyState, TestValue);
        }
	}
}
