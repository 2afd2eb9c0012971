/*
 * Immediate-mode GUI for putting a weapon number into one of two static slots. Clicking a weapon
 * button stores its number and opens the slot box. Picking a slot writes that number and closes
 * the box. Both slots start at -1, and being static they are shared by every instance and readable
 * from any code.
 */
using UnityEngine;

public class WeaponSettingGUI : MonoBehaviour 
{
    private int choiceLevel = 0;

    private int selectedWeaponNumber = -1;

    /// <summary>
    /// -1 means no weapon has been assigned to the slot.
    /// </summary>
    public static int slot1 = -1;
    public static int slot2 = -1;

	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    void OnGUI() 
    {
        if (GUI.Button(new Rect(0, 0, 100, 30), "HANDGUN"))
        {
            // Weapon numbers 0–3 follow the order of CGun.GunType: handgun, automatic, shotgun,
            // sniper.
            selectedWeaponNumber = 0;
            choiceLevel = 1; 
        }

        if (GUI.Button(new Rect(0, 30, 100, 30), "Auto Rifle"))
        {
            selectedWeaponNumber = 1;
            choiceLevel = 1;
        }

        if (GUI.Button(new Rect(0, 60, 100, 30), "Shot Gun"))
        {
            selectedWeaponNumber = 2;
            choiceLevel = 1;
        }

        if (GUI.Button(new Rect(0, 90, 100, 30), "Sniper"))
        {
            selectedWeaponNumber = 3; 
            choiceLevel = 1;
        }

        // The slot box stays open across frames until a slot is picked. Picking another weapon
        // first only replaces the pending number.
        if (choiceLevel == 1)
        {
            GUI.Box(new Rect(100, 100, 120, 100), "Slot Select");

            if ( GUI.Button( new Rect( 100, 150, 60, 30 ), "Slot1" ) )
            {
                slot1 = selectedWeaponNumber;
                choiceLevel = 0;
            }

            if( GUI.Button(   new Rect( 160, 150, 60, 30 ), "Slot2"  ) )
            {
                slot2 = selectedWeaponNumber;
                choiceLevel = 0;
            }
        }

        GUI.TextArea(new Rect(100, 250, 100, 30), "Slot 1 : " + slot1);
        GUI.TextArea(new Rect(200, 250, 100, 30), "Slot 2 : " + slot2);

    }
}
