/*
 * Sets fixed playback speeds on the clips of the assigned Animation component once at start. Run,
 * walk, dodge and special2 clips play at 0.7 and the rest at normal speed 1.0. Update does
 * nothing, so these speeds hold until other code changes them.
 */
using UnityEngine;

public class BigPeopleZombieAnimation : MonoBehaviour {

	public Animation monsterAnimation;
	// Use this for initialization
	void Start () {
		// Each name must match a clip on monsterAnimation, since the state looked up by that name
		// is used directly to set its speed.
		monsterAnimation["attack1"].speed = 1.0f;
		monsterAnimation["attack3"].speed = 1.0f;
		monsterAnimation["attack4"].speed = 1.0f;
		monsterAnimation["attack5"].speed = 1.0f;
		monsterAnimation["dead_big1"].speed = 1.0f;
		monsterAnimation["dead_middle1"].speed = 1.0f;
		monsterAnimation["dead_middle2"].speed = 1.0f;
		monsterAnimation["dead_normal1"].speed = 1.0f;
		monsterAnimation["dead_normal2"].speed = 1.0f;
		monsterAnimation["hurt_big1"].speed = 1.0f;
		monsterAnimation["hurt_blend1"].speed = 1.0f;
		monsterAnimation["hurt_blend2"].speed = 1.0f;
		monsterAnimation["hurt_blend3"].speed = 1.0f;
		monsterAnimation["hurt_head_blend1"].speed = 1.0f;
		monsterAnimation["idle"].speed = 1.0f;
		monsterAnimation["run"].speed = 0.7f;
		monsterAnimation["spawn1"].speed = 1.0f;
		monsterAnimation["spawn2"].speed = 1.0f;
		monsterAnimation["spawn3"].speed = 1.0f;
		monsterAnimation["spawn4"].speed = 1.0f;
		monsterAnimation["walk4"].speed = 0.7f;
		monsterAnimation["walk6"].speed = 0.7f;
		monsterAnimation["dodge_left2"].speed = 0.7f;
		monsterAnimation["dodge_right3"].speed = 0.7f;
		monsterAnimation["special2"].speed = 0.7f;
		monsterAnimation["special3"].speed = 1.0f;
		monsterAnimation["special4"].speed = 1.0f;
		monsterAnimation["walk_back1"].speed = 1.0f;

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
