/*
 * Holds a monster's previous, current and next state names, and NextAction shifts them one step
 * forward only after actionFinished is true.
 */
using UnityEngine;

public class NewMonsterStatusScript : MonoBehaviour {
	public string beforeState;
	public string nowState;
	public string nextState;

	private bool actionFinished;
	private int actionCount;
	private int actionMaxCount;

	public NewMonsterAnimationScript monsterAnimationScript;
	public GameSystemMgrScript gameSystemMgrScript;
	public MonsterActionMgrScript monsterActionMgrScript;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void NextAction() {
		if (!actionFinished) {
			return;
		}

		beforeState = nowState;
		nowState = nextState;
	}
}
