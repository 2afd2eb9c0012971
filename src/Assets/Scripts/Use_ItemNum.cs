using UnityEngine;

public class Use_ItemNum : MonoBehaviour {

    public UILabel NumbersBase;

    public int TestNumber;
    public bool ApplyTestNumber;
    // Use this for initialization
    void Start()
    {
        Init();
    }
    
    // Update is called once per frame
    void Update()
    {
        if (ApplyTestNumber == true)
        {
            ApplyTestNumber = false;
            Update_ItemNumber(TestNumber);
        }
    }

    void Init()
    {
        // The label must sit on this same object.
        NumbersBase = GetComponent("UILabel") as UILabel;
    }

    /// <summary>
    /// 갯수 갱신
    /// </summary>
    public void Update_ItemNumber(int _num)
    {
        // Only -1 is mapped to 0. Other negatives are shown as they are, so -2 displays "-2".
        if (_num == -1)
        {
            _num = 0;
        }
        NumbersBase.text = _num.ToString();
    }
}
