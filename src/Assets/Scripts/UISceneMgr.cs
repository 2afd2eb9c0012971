using UnityEngine;

// In-game UI panels. The panels are children of this GameObject, found by name:
// "PlayingUI", "PauseUI", "TutorialUI", "ResultUI", "FailedUI".
public class UISceneMgr : MonoBehaviour {
	
	private static readonly string[] sceneNames = { "PlayingUI", "PauseUI", "TutorialUI", "ResultUI", "FailedUI" };
	
	public void SetUIScene(string name)
	{
		// hide the others first, then show the named one
		foreach(string sceneName in sceneNames)
		{
			if(sceneName == name)
				continue;
			
			Transform scene = transform.Find(sceneName);
			if(scene != null)
				scene.gameObject.SetActiveRecursively(false);
		}
		
		Transform selected = transform.Find(name);
		if(selected != null)
			selected.gameObject.SetActiveRecursively(true);
	}
}
