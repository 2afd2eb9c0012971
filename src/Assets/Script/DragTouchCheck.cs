/*
 * Forwards press events from a drag-panel item to DragContor, gated by the saved StoreTouch
 * setting. A value of 0 disables dragging and drops the press, and 1 re-enables dragging. A press
 * calls OnClick, and a release asks DragContor to re-snap and reselect its row.
 */
using UnityEngine;

public class DragTouchCheck : MonoBehaviour {

    public DragContor DragContorBase;
    public UIDragPanelContents UIDragPanelContentsBase;
    // Use this for initialization
    void Start () {
        UIDragPanelContentsBase = (UIDragPanelContents)transform.GetComponent("UIDragPanelContents");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnPress(bool Pressed)
    {
        if (PlayerPrefs.GetInt("StoreTouch") == 0)
        {
            UIDragPanelContentsBase.enabled = false;
            return;
        }
        else if (PlayerPrefs.GetInt("StoreTouch") == 1)
        {
            if (!UIDragPanelContentsBase.enabled)
            {
                UIDragPanelContentsBase.enabled = true;
            }
        }

        if(Pressed)
        {
            DragContorBase.OnClick();
        }
        else
        {
            DragContorBase.SubMenuCheck = true;
        }
    }
}
