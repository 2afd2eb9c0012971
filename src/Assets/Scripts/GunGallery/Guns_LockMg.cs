/*
 * Shows or hides the medal lock panel and writes the required medal count into its PriceNum child,
 * which is found the first time it is needed.
 */
using UnityEngine;

public class Guns_LockMg : MonoBehaviour {

    public PriceNum NumberBase;
    public int MedalNum;

    public void Update_MedalNum(int _Num)
    {
        if(!NumberBase)
        {
            Init();
        }
        MedalNum = _Num;
        NumberBase.Update_Numbers(_Num);
    }
    public void Init()
    {
        NumberBase = transform.Find("Medal_Numbers").GetComponent("PriceNum") as PriceNum;
    }
    public void Update_Show(bool _switch)
    {
        // Visible at local y 39.3, hidden at y 10000.
        if (_switch)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, 39.3f, transform.localPosition.z);
        }
        else
        {
            transform.localPosition = new Vector3(transform.localPosition.x, 10000f, transform.localPosition.z);
        }
    }
	void Update () {
	
	}
}
