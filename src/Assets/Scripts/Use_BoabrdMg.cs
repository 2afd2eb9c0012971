/*
 * Shows how many of an item are owned on a board. Update_ItemName stores the name, reads the saved
 * "<name>_Num" value and passes it to the Use_ItemNum child found by Init, so Init must have run
 * first.
 */
using UnityEngine;

public class Use_BoabrdMg : MonoBehaviour {

    public Use_ItemNum UseItemNumBase;
    public Transform ItemNumTrans;
    public string ItemName;
    // Use this for initialization
    void Start()
    {
        Init();
    }

    public void Init()
    {
        ItemNumTrans = transform.Find("Item_Num");
        UseItemNumBase = ItemNumTrans.GetComponent("Use_ItemNum") as Use_ItemNum;
    }

    public void Update_ItemName(string _Name)
    {
        ItemName = _Name;
        Update_ItemNum(EasySave.loadInt(_Name+"_Num"));
    }

    public void Update_ItemNum(int _num)
    {
        UseItemNumBase.Update_ItemNumber(_num);
    }

    public void UpdateItem(CItems _Items10, CItems _Itmes30)
    {

    }


    void Update()
    {
        
    }
}
