/*
 * Serializable data for one zombie: targets, plus the direction, speed and on-flag that the
 * animation handlers write for scripted movement, life, damage, and the spawn clip. The combo
 * class counts combos, and before_animation names the clip whose speed scales movement.
 */
using UnityEngine;

[System.Serializable]
public class zombie_data_class
{
	public Transform attack_target;
	public Transform move_target;
  public bool move_on;
	public float move_speed;
	public Vector3 move_direction;
	
	public string name;
	public int life;
	public int bashGuage;
	public int _BashDamege;
	public int damege;
	public GameObject head;
	public GameObject body;
	public Transform MonsterBullet1;

  public string spawn_ani = "spawn2";
	
	public float melee_attack_ground = 30;
	public float melee_back_ground = 500;
	public bool onGrounded=true;
}

[System.Serializable]
public class zombie_combo_check_class
{
	public int now_combo_no ; 
	public string before_animation = "none"; 
	public int max_combo_no = 5;
}
