/*
 * Writes an integer into a label with thousands commas, either directly or once in Update when
 * RefreshNumbers is set. Init must run first so the label exists.
 */
using UnityEngine;

public class PriceNum : MonoBehaviour
{
    public int Nums;
    public bool IsGrade;
    public bool IsMoney;
    public bool IsCash;
    public UILabel NumberBase;
    public bool RefreshNumbers;

    void Update()
    {
        if (RefreshNumbers)
        {
            RefreshNumbers = false;
            Update_Numbers(Nums);
        }
    }

    public void Init()
    {
        NumberBase = GetComponent("UILabel") as UILabel;
    }

    public void ScoreTypeProcess()
    {
    }

    public void Update_Numbers(int _nums)
    {
        // Capping at nine digits means two commas are always enough.
        if (_nums > 999999999)
        {
            _nums = 999999999;
        }
        Nums = _nums;
        string ScoreText = Nums.ToString();
        string NewText = string.Empty;
        int Count = 0;
        // Walks the digits right to left and adds a comma before the 4th and 7th digit from the
        // end, for example 1234567 becomes "1,234,567".
        for (int i = ScoreText.Length; i > 0; i--)
        {
            if (Count == 3 || Count == 6)
            {
                NewText = ScoreText[i - 1] + "," + NewText;
            }
            else
            {
                NewText = ScoreText[i - 1] + NewText;
            }
            Count++;
        }
        NumberBase.text = NewText;
    }
}
