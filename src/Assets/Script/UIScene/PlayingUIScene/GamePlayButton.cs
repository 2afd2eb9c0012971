/*
 * Resumes on click by restoring normal time scale, closing the system message and returning to the
 * state the manager recorded, checking mission clear first, then game over, otherwise normal play.
 */
using UnityEngine;

public class GamePlayButton : MonoBehaviour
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
        // Mission clear is checked first, so if both flags are set the result screen is shown
        // rather than the failure screen.
        if (systemMgr._IsMissionClearBefore)
        {
            Time.timeScale = 1.0f;
            systemMgr.GameState = "MissionClear";
            systemMgr.uiSceneMgr.SetUIScene("ResultUI");

            systemMgr.systemMessage.SetMessage("Close", 0);
        }
        else if (systemMgr._IsGameOverBefore)
        {
            Time.timeScale = 1.0f;
            systemMgr.GameState = "GameOver";
            systemMgr.uiSceneMgr.SetUIScene("FailedUI");

            systemMgr.systemMessage.SetMessage("Close", 0);
        }
        else
        {
            Time.timeScale = 1.0f;
            systemMgr.GameState = "Play";
            systemMgr.uiSceneMgr.SetUIScene("PlayingUI");

            systemMgr.systemMessage.SetMessage("Close", 0);
        }
    }
}
