/*
 * Receives named calls for one zombie and turns them into work on zom_mover, its zombie_data, or
 * the system manager found in Start. Each handler takes at most one string argument. Movement
 * calls switch scripted motion on and off, attack calls hurt the player or fire bullets, and death
 * calls report the death once and then destroy the mover's object. ModelCustom swaps mesh and
 * materials for a variant only when IsChangeLook is set.
 */
using UnityEngine;

public class ground_zom_aniplayer : MonoBehaviour {
	
	private Transform my_transform;
	public ground_zom_mover zom_mover;
	public bool IsChangeLook;
	
	// Use this for initialization
	void Start () {
		my_transform = transform;
		// Movement speed is multiplied by this, so a zombie scaled 1.5 in x moves 1.5 times as
		// fast.
		scale_factor = my_transform.localScale.x;

		systemMgr = GameObject.Find ("GameSystemMgr").GetComponent<GameSystemMgrScript>();
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Guards so the death is reported, and the object destroyed, only once even if the handlers
	/// fire again.
	/// </summary>
	private bool IsDeadStart = false;
	private bool IsDeadEnd = false;

	private float scale_factor=1;

	public eff_play shot_ready_eff;
	public bool shot_ready_eff_sleep;

	public Mesh MonsterMesh;
	public Material MonsterMaterial;

	public Mesh Monster1_1Mesh;
	public Material Monster1_1Material;
	public Material Monster1_2Material;
	public Material Monster1_3Material;

	public Mesh Monster2_1Mesh;
	public Material Monster2_1Material;
	public Material Monster2_2Material;
	public Material Monster2_3Material;

	public Mesh Monster3_1Mesh;
	public Material Monster3_1Material;
	public Material Monster3_2Material;
	public Material Monster3_3Material;

	public Material Eye_Material;

	public GameObject MonsterMeshObj;
	public GameSystemMgrScript systemMgr;

	/// <summary>
	/// "S" and unknown names use Monster1_1Mesh with the body in slot 0 and eyes in slot 1, while
	/// "H" and "W" put the eyes in slot 0. A number of "1" or "2" picks the first two materials;
	/// anything else picks the third.
	/// </summary>
	public void ModelCustom(string name, string number)
	{
		if(!IsChangeLook){
			return;
		}

		Material[] materialBuffer;
		switch(name)
		{
		case "S":
		{	
			MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().sharedMesh = Monster1_1Mesh;	
			
			materialBuffer = new Material[2];	
			materialBuffer[1] = Eye_Material;
			
			if(number == "1")
			{
				materialBuffer[0] = Monster1_1Material;
				
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().sharedMaterials = materialBuffer;
			}
			else if(number == "2")
			{
				materialBuffer[0] = Monster1_2Material;
				
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().sharedMaterials = materialBuffer;
			}
			else
			{
				materialBuffer[0] = Monster1_3Material;
				
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().sharedMaterials = materialBuffer;
			}			
			break;
		}
		case "H":
		{
			MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().sharedMesh = Monster2_1Mesh;	
			
			materialBuffer = new Material[2];	
			materialBuffer[0] = Eye_Material;
			
			if(number == "1")
			{
				materialBuffer[1] = Monster2_1Material;
				
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().materials = materialBuffer;
			}
			else if(number == "2")
			{
				materialBuffer[1] = Monster2_2Material;
				
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().materials = materialBuffer;
			}
			else
			{
				materialBuffer[1] = Monster2_3Material;
				
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().materials = materialBuffer;
			}	
			break;	
		}
		case "W":
		{
			MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().sharedMesh = Monster3_1Mesh;	
			
			materialBuffer = new Material[2];	
			materialBuffer[0] = Eye_Material;
			
			if(number == "1")
			{
				materialBuffer[1] = Monster3_1Material;
				
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().materials = materialBuffer;
			}
			else if(number == "2")
			{
				materialBuffer[1] = Monster3_2Material;
				
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().materials = materialBuffer;
			}
			else
			{
				materialBuffer[1] = Monster3_3Material;
				
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().materials = materialBuffer;
			}				
			break;	
		}
		default:
		{
			MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().sharedMesh = Monster1_1Mesh;	
			
			materialBuffer = new Material[2];	
			materialBuffer[1] = Eye_Material;
			
			if(number == "1")
			{
				materialBuffer[0] = Monster1_1Material;
				
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().materials = materialBuffer;
			}
			else if(number == "2")
			{
				materialBuffer[0] = Monster1_2Material;
				
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().materials = materialBuffer;
			}
			else
			{
				materialBuffer[0] = Monster1_3Material;
				
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().materials = materialBuffer;
			}			
			break;
		}
		}
	}

	public void ani_start()
	{

	}

	public void ani_end()
	{
		// Hands control back to the mover to start whatever animation comes next.
		zom_mover.do_next_ani();
	}

	public void blend_start()
	{
	
	}

	public void blend_end()
	{
		
	}


	/// <summary>
	/// data is "direction,speed", e.g. "3,1.5", and needs both parts. Direction codes run like a
	/// clock face: "12" is local (0,0,1), "3" is (1,0,0), "6" is backward, "9" is (-1,0,0), and
	/// "05", "55", "65", "115" lie in between. Any other code keeps (0,0,-1).
	/// </summary>
	public void ani_move_start(string data)
	{
		string[] darr = data.Split(","[0]);
	
		Vector3 dir = new Vector3(0,0,-1);
		switch (darr[0])
		{
			case "05" : 
				dir = new Vector3(0.16f , 0, 0.84f);
				break;		
			case "1" : 
			 	dir = new Vector3(0.33f , 0, 0.67f);
				break;			
			case "2" : 
				dir = new Vector3(0.66f , 0, 0.34f);
				break;				
			case "3" : 
				dir = new Vector3(1 , 0, 0);
				break;				
			case "4" : 
				dir = new Vector3(0.67f , 0, -0.33f);
				break;				
			case "5" : 
				dir = new Vector3(0.34f , 0, -0.66f);
				break;			
			case "55" : 
			 	dir = new Vector3(0.16f , 0, -0.84f);
				break;			
			case "6" : 
				dir = new Vector3(0 , 0, -1);
				break;		
			case "65" : 
				dir = new Vector3(-0.16f , 0, -0.84f);
				break;		
			case "7" : 
				dir = new Vector3(-0.33f , 0, -0.67f);
				break;			
			case "8" : 
				dir = new Vector3(-0.66f , 0, -0.34f);
				break;			
			case "9" : 
				dir = new Vector3(-1 , 0, 0);
				break;
			case "10" : 
				dir = new Vector3(-0.67f , 0, 0.33f);
				break;				
			case "11" : 
				dir = new Vector3(-0.34f , 0, 0.66f);
				break;			
			case "115" : 
				dir = new Vector3(-0.16f , 0, 0.84f);
				break;		
			case "12" : 
				dir = new Vector3(0 , 0, 1);
				break;	
				
		}
		
		// The local direction is turned into world space by the mover's transform, so it follows
		// the zombie's facing.
		zom_mover.zombie_data.move_direction = zom_mover.my_transform.TransformDirection(dir);
		// Invariant culture always reads "1.5" with a dot. The result is scaled by model size and
		// the speed of the clip named in before_animation.
		zom_mover.zombie_data.move_speed = float.Parse(darr[1], System.Globalization.CultureInfo.InvariantCulture) * scale_factor * zom_mover.zombie_animation[zom_mover.zombie_combo_check.before_animation].speed;
		zom_mover.zombie_data.move_on = true;
	}

	public void ani_move_stop()
	{	
		zom_mover.zombie_data.move_on = false;
	}

	/// <summary>
	/// Unknown attack names play the left effect; every call then damages the player by
	/// zombie_data.damege.
	/// </summary>
	public void melee_attack(string attack_type)
	{
		switch (attack_type)
		{
		case "left_attack" : systemMgr.hurtEffectMgr.PlayHurtEffect("left", my_transform.position); break;
		case "right_attack" : systemMgr.hurtEffectMgr.PlayHurtEffect("right", my_transform.position); break;
		case "head_attack" : systemMgr.hurtEffectMgr.PlayHurtEffect("head", my_transform.position); break;
		default : systemMgr.hurtEffectMgr.PlayHurtEffect("left", my_transform.position); break;
		}
		systemMgr.AttactedbyPlayer(zom_mover.zombie_data.damege);
	}

	/// <summary>
	/// Only "right_attack" fires the first bullet type; every other name fires the second.
	/// </summary>
	public void range_attack(string attack_type)
	{
		switch (attack_type)
		{
		case "right_attack" : 
			zom_mover.ShootBullet1();
			break;
		case "head_attack" : 
			zom_mover.ShootBullet2(); 
			break;
		default : 
			zom_mover.ShootBullet2(); 
			break;
		}
	}

	public void dead_start()
	{
		if (IsDeadStart) return;
		IsDeadStart=true;
		
		systemMgr.MonsterDead(zom_mover);
	}

	public void dead_end()
	{
		if (IsDeadEnd) return;
		IsDeadEnd=true;
		
		Destroy(zom_mover.gameObject);
	}

	/// <summary>
	/// If the effect isn't sleeping, it is first hidden and its flags cleared, so it restarts from
	/// the beginning.
	/// </summary>
	public void shot_ready()
	{
		if (shot_ready_eff_sleep)
		{
			shot_ready_eff.work=true;
			shot_ready_eff_sleep=false;
		}
		else
		{
			shot_ready_eff.my_render.enabled = false;
			shot_ready_eff.work = false;
			shot_ready_eff.work_ready = false;
			shot_ready_eff.ani_start = false;
			
			shot_ready_eff.work=true;
			shot_ready_eff_sleep=false;
		}
	}

	public void skill(string name)
	{
		// Every name, including "spawn", spawns the same shadow monster.
		switch (name)
		{
			case "spawn": 
				zom_mover.SpawnShadowMonster("PeopleZombieNormal1_H_1");
				break;
			default:
				zom_mover.SpawnShadowMonster("PeopleZombieNormal1_H_1");
				break;
		}
	}
}
