using UnityEngine;

public class ItemButton : MonoBehaviour
{
    private GameSystemMgrScript systemMgr;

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
        // Items can be used only in the "Play" state; other states ignore the click.
        if (systemMgr.GameState != "Play")
        {
            return;
        }

        // This button always uses a "Bomb".
        systemMgr.UseItem("Bomb");
    }
}
