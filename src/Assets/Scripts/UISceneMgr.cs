using System.Collections.Generic;
using UnityEngine;

// In-game UI panels. The panels are children of this GameObject, found by name:
// "PlayingUI", "PauseUI", "TutorialUI", "ResultUI", "FailedUI".
public class UISceneMgr : MonoBehaviour {
	
	private static readonly string[] sceneNames = { "PlayingUI", "PauseUI", "TutorialUI", "ResultUI", "FailedUI" };
	
	// the children each panel had switched off the last time SetUIScene found it shown: showing it again leaves them off
	private Dictionary<string, List<GameObject>> offWhenHidden = new Dictionary<string, List<GameObject>>();
	
	public void SetUIScene(string name)
	{
		// note what each shown panel has switched off, then hide the others and show the named one
		foreach(string sceneName in sceneNames)
		{
			Transform scene = transform.Find(sceneName);
			if(scene == null)
				continue;
			
			if(scene.gameObject.active)
			{
				List<GameObject> off = new List<GameObject>();
				foreach(Transform child in scene.GetComponentsInChildren<Transform>(true))
					if(!child.gameObject.active)
						off.Add(child.gameObject);
				offWhenHidden[sceneName] = off;
			}
			if(sceneName != name)
				scene.gameObject.SetActiveRecursively(false);
		}
		
		Transform selected = transform.Find(name);
		if(selected == null)
			return;
		
		selected.gameObject.SetActiveRecursively(true);
		List<GameObject> wasOff;
		if(offWhenHidden.TryGetValue(name, out wasOff))
			foreach(GameObject child in wasOff)
				child.active = false;
	}
}
