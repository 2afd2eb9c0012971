/*
 * Shows a loading spinner by moving this object on screen, and hides it by moving it far off
 * screen. While shown, Update turns the child "Loading" sprite in 30-degree steps every TimeCount
 * seconds.
 */
using UnityEngine;

public class Loading_Connect : MonoBehaviour
{
    public UISprite LoadingBase;
    public float NowTime;
    public int LoadingCount;
    public float TimeCount;
    public bool Loading;
    public Transform LoadingTrans;

    void Start()
    {
        LoadingTrans = transform.Find("Loading");
        LoadingBase = LoadingTrans.GetComponent("UISprite") as UISprite;
        // An unset interval defaults to 0.1 seconds per step.
        if (TimeCount == 0)
        {
            TimeCount = 0.1f;
        }
    }

    public void Update_Show(bool _check)
    {
        if (_check)
        {
            transform.localPosition = new Vector3(0, 0, -30);
            LoadingCount = 0;
            Loading = true;
            LoadingBase.spriteName = "Loading_003";
        }
        else
        {
            // Hiding moves the object away instead of deactivating it. Clearing Loading is what
            // stops the rotation.
            transform.localPosition = new Vector3(0, 10000, 0);
            Loading = false;
        }
    }

    void Update()
    {
        if (Loading && NowTime < Time.timeSinceLevelLoad)
        {
            NowTime = Time.timeSinceLevelLoad + TimeCount;
            LoadingCount++;
            // The count cycles from 1 to 12, so twelve steps of -30 degrees make one full turn.
            if (LoadingCount > 12)
            {
                LoadingCount = 1;
            }
            LoadingTrans.localEulerAngles = new Vector3(0, 0, LoadingCount * -30);
        }
    }
}
