/*
 * Slows the run, dodge and special clips of the assigned Animation component once at start, to
 * 0.7, and special1 to 0.5. No other clip is changed here.
 */
using UnityEngine;

public class PeoplezombieAnimation : MonoBehaviour {
	
	public Animation monsterAnimation;
	// Use this for initialization
	void Start () {
		monsterAnimation["run"].speed = 0.7f;
		monsterAnimation["dodge_left2"].speed = 0.7f;
		monsterAnimation["dodge_left3"].speed = 0.7f;
		monsterAnimation["dodge_left4"].speed = 0.7f;
		monsterAnimation["dodge_left5"].speed = 0.7f;
		monsterAnimation["dodge_right2"].speed = 0.7f;
		monsterAnimation["dodge_right3"].speed = 0.7f;
		monsterAnimation["dodge_right4"].speed = 0.7f;
		monsterAnimation["dodge_right5"].speed = 0.7f;
		monsterAnimation["special1"].speed = 0.5f;
		monsterAnimation["special2"].speed = 0.7f;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
