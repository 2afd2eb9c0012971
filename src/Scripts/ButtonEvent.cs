/*
 * Routes a UI button to the Player object's PlayerInterfaceScript. OnPress records whether the
 * Fire button is held, and Update fires every frame while it is. Other buttons act once on click,
 * changing weapon or reloading.
 */
using UnityEngine;


public class ButtonEvent : MonoBehaviour {

    public enum ButtonType
    {
        WeaponChange,
        Fire,
        Reload
    }

    public ButtonType buttonType;

    PlayerInterfaceScript controller;

    private bool fireButtonPress;

	// Use this for initialization
	void Start () {
        // A scene object named Player carrying PlayerInterfaceScript must exist when Start runs.
        controller = GameObject.Find("Player").GetComponent<PlayerInterfaceScript>();
	}
	
	// Update is called once per frame
	void Update () {
        if (fireButtonPress)
        {
            controller.Fire();
        }
	}

    void OnPress(bool val)
    {
        if (buttonType != ButtonType.Fire)
            return;

        this.fireButtonPress = val;
    }

    void OnClick()
    {
        if (buttonType == ButtonType.Fire)
            return;

        if (buttonType == ButtonType.WeaponChange)
        {
            controller.ChangeWeapon();
        }
        else
        {
            controller.Reload();
        }
    }

}
