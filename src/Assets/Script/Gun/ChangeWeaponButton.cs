/*
 * Switches between gun numbers 0 and 1 on click, using the system manager looked up once in Start.
 */
using UnityEngine;

public class ChangeWeaponButton : MonoBehaviour
{
    private GameSystemMgrScript systemMgr;
    private int useGunNumber;

    // Start is called before the first frame update
    void Start()
    {
        systemMgr = GameObject.Find("GameSystemMgr").GetComponent<GameSystemMgrScript>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnClick()
    {
        if (systemMgr.GameState != "Play")
        {
            return;
        }

        // Any number other than 0 or 1 matches neither branch, so the click does nothing; the
        // local field only holds the value passed on.
        if (systemMgr.useGunNumber == 0)
        {
            useGunNumber = 1;
            systemMgr.ChangeWeapon(useGunNumber);
        }
        else if (systemMgr.useGunNumber == 1)
        {
            useGunNumber = 0;
            systemMgr.ChangeWeapon(useGunNumber);
        }
    }
}
