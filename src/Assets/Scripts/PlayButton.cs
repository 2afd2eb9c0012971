/*
 * On click, if the saved "StoreTouch" value is 1, plays the "YES" sound and sends 2 to the button
 * manager found in Start.
 */
using UnityEngine;

public class PlayButton : MonoBehaviour
{
    [SerializeField]
    private ExternalButtonMg ButtonMg;

    void Start()
    {
        this.ButtonMg = GameObject.Find("01 Button").GetComponent("ExternalButtonMg") as ExternalButtonMg;
    }

    private void OnClick()
    {
        if (PlayerPrefs.GetInt("StoreTouch") == 1)
        {
            CommonMg.Instance().PlaySound("YES");
            ButtonMg.Update_ButtonCheck(2);
        }
    }
}
