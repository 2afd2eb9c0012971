/*
 * Moves an enemy projectile toward the object named Player and turns it toward the player faster
 * as it closes in. When it crosses z below 4, it plays a range hurt effect, passes its damage to
 * the game system manager and destroys itself. Any projectile still alive 10 seconds after its
 * Start is destroyed too.
 */
using UnityEngine;

public class MonsterBulletScript : MonoBehaviour {
	private Transform player_transform;
	private Transform my_transform;
	private GameObject my_object;
	public float my_y;
	public GameSystemMgrScript systemMgr;
	public GameObject player;
	public Animation bulletAnimation;
	public float speed;
	public int damege;
	private float time;
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
		systemMgr =  GameObject.Find("GameSystemMgr").GetComponent<GameSystemMgrScript>();
		time = Time.timeSinceLevelLoad;
		bulletAnimation.wrapMode = WrapMode.Loop;
		player_transform = player.transform;
		my_transform = transform;
		my_object = gameObject;
		// my_y is the spawn height lowered by 2 and clamped to at least 1. It scales the turn
		// rate, so shots spawned higher steer harder.
		my_y = my_transform.position.y;
		my_y -= 2;
		if (my_y < 1)
			my_y = 1;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		Move (speed);
		if(my_transform.position.z < 4f)
		{
			systemMgr.hurtEffectMgr.PlayHurtEffect("range",my_transform.position);
			systemMgr.AttactedbyPlayer(damege);
			Destroy(my_object);
			// Destroy takes effect only at the end of the frame, and FixedUpdate can run more than
			// once per frame, so disabling here keeps the damage from being applied twice.
			enabled = false;
		}
		if(time + 10 < Time.timeSinceLevelLoad)
		{
			Destroy(my_object);
		}
	}
	public void Move(float speed){
		float distance = Vector3.Distance(player_transform.position, my_transform.position);
		// Below z 30 the shot moves before turning, and farther out it turns before moving. The
		// Slerp fraction is deltaTime * 70 * my_y / distance: for example deltaTime 0.02, my_y 1
		// and distance 35 give 0.04, and the fraction grows as distance shrinks.
		if(my_transform.position.z<30)
		{
			my_transform.position += my_transform.forward * speed * Time.deltaTime ;
			Vector3 target = player_transform.position;
			Vector3 relative = my_transform.position;
			Quaternion targetRotation = Quaternion.LookRotation (target - relative);
			my_transform.rotation = Quaternion.Slerp (my_transform.rotation, targetRotation, Time.deltaTime * (70f * my_y / distance));
		}else{

			Vector3 target = player_transform.position;
			Vector3 relative = my_transform.position;
			Quaternion targetRotation = Quaternion.LookRotation (target - relative);
			my_transform.rotation = Quaternion.Slerp (my_transform.rotation, targetRotation, Time.deltaTime * (70f * my_y / distance));
			my_transform.position += my_transform.forward * speed * Time.deltaTime ;
		}
	}
}
