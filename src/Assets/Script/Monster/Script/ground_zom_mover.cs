/*
 * Drives one ground zombie: it spawns, faces and moves toward the player, plays random move,
 * attack and back-off clip sequences, and takes damage until it dies. Start looks up the scene
 * managers and the player and leaves the body inert and immortal. set_first plays the spawn clip,
 * and the first later call to do_next_ani runs InitData, which turns the body on and loads the
 * action tables. After that, each do_next_ani call reads zombie_doing_mode and the squared
 * distance to attack_target, and starts the next clip of the current combo through the shared
 * zombie_combo_check cursor. Hit lowers life, picks hurt or death clips and sounds, and can push
 * the zombie into the back mode, while Update and FixedUpdate move, clamp and turn it every frame.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class ground_zom_mover : MonoBehaviour
{
	private float phsicsSyncTime = 1;
	/// <summary>
	/// Pattern keys passed to monsterActionMgr.GetActionData. Changing them has an effect only when
	/// InitData, set_attack_combo or set_back_combo next fetch the tables.
	/// </summary>
	public string attackPattenName = "attack_style1";
	public string moviePattenName = "walk_style2";
	public string backPattenName = "back_style1";
	public string animationSettingName = "peopleZombie";

	public ground_zom_aniplayer aniplayer;
	public Animation zombie_animation;
	public Transform my_transform;
	public GameObject my_gameobject;

	public GameSystemMgrScript systemMgr;
	public RespawnPointScript respawnPoint;

	/// <summary>
	/// Health state, compared as strings. "immortal" and "defence" make Hit return at once,
	/// "normal" takes damage, and "dead" blocks damage and makes do_next_ani replay the dead clip.
	/// </summary>
	public string zombie_health_mode;
	/// <summary>
	/// Values used here are check_distance, move_to_attack, attack and back. do_next_ani branches
	/// on it and zombie_Move reads it.
	/// </summary>
	public string zombie_doing_mode;//스턴상태인지 찾는지 도망치는지

	//몹 전체 스태이터스
	public zombie_data_class zombie_data;
	/// <summary>
	/// One cursor shared by whichever combo list the current mode plays. now_combo_no is the index
	/// of the next clip, max_combo_no is that list's length, and before_animation is the clip last
	/// started, so a repeated clip can be restarted instead of cross-faded.
	/// </summary>
	public zombie_combo_check_class zombie_combo_check;
	public string[] setting_combo_data;
	/// <summary>
	/// The combo lists currently being played. Each is one value drawn at random from the matching
	/// action table by the Get*ComboData methods.
	/// </summary>
	private List< string > focusMoveComboData;
	private List< string > focusAttackComboData;
	private List< string > focusBackComboData;
	/// <summary>
	/// Action tables whose keys must run 1..Count, as the random pick in Get*ComboData assumes.
	/// They stay null until InitData or SetMoveActionData fills them, so drawing a combo before
	/// then throws.
	/// </summary>
	private Dictionary<int, List<string>> moveActionData = null;
	private Dictionary<int, List<string>> attackActionData = null;
	private Dictionary<int, List<string>> backActionData = null;

	private Dictionary<string,float> animationSettingData;

	/// <summary>
	/// Makes the first do_next_ani call run InitData exactly once, so the tables come from whatever
	/// pattern names are set by that moment.
	/// </summary>
	private bool firstAnimation = true;
	public MonsterActionMgrScript monsterActionMgr;
	public MonsterAnimationSettingMgr monsterAnimationSettingMgr;
	public GameSystemMgrScript gameSystemMgr;

	public Transform ShootPosition1;
	public Transform ShootPosition2;
	public Transform Bullet1;
	public Transform Bullet2;
	public Transform Explosion;

	private float _phsicsSyncTime;
	/// <summary>
	/// When set, the zombie turns toward the full 3D target position, keeps gravity off through
	/// InitData, and uses the single "dead" and "hurt" clips instead of the randomised sets.
	/// </summary>
	public bool IsOtherZombie;
	/// <summary>
	/// IsExplosion spawns Explosion and damages the area on death. IsBackPatten lets bash damage
	/// switch the zombie into the back mode.
	/// </summary>
	public bool IsExplosion;
	public bool IsBackPatten;
	public bool IsShadow;
	public Vector3 initVector;
	private bool isSetFirst;

	private SoundMgr soundMgr;

	void Awake()
	{
	}

	/// <summary>
	/// Runs once when the object is enabled. It wires up scene references and leaves the zombie
	/// hidden, weightless and immune to damage until InitData runs.
	/// </summary>
	void Start ()//////////Start
	{
		// Scene objects are found by name. If one is missing, Find returns null and the
		// GetComponent or transform access on it fails.
		gameSystemMgr = GameObject.Find("GameSystemMgr").GetComponent<GameSystemMgrScript>();
		// Attack and move targets both start as the player's transform. All distance checks and
		// facing below use them.
		zombie_data.attack_target = GameObject.Find("Player").transform;
		zombie_data.move_target = GameObject.Find("Player").transform;

		soundMgr = GameObject.Find("Main Camera").GetComponent<SoundMgr>();
		gameSystemMgr.MonsterRespawn(gameObject);
		my_transform = transform;
		my_gameobject = gameObject;

		// Head and body start switched off and gravity starts off. InitData turns them back on,
		// and "immortal" stops Hit from applying damage during the spawn clip.
		zombie_data.head.active = false;
		zombie_data.body.active = false;

		rigidbody.useGravity = false;
		zombie_health_mode = "immortal";
	}
	
	/// <summary>
	/// Each frame, moves the zombie while move_on is set, then caps its height at 15.
	/// </summary>
	void Update ()//////////Update
	{
		if(zombie_data.move_on == true)
		{
			zombie_Move();
		}
		if(my_transform.position.y >15)
			my_transform.position = new Vector3(my_transform.position.x, 15 , my_transform.position.z);
	}
	
	/// <summary>
	/// Each physics step, sets onGrounded, keeps the zombie at z 3 or more, turns it to face
	/// move_target, and cancels vertical velocity as the zombie kind allows.
	/// </summary>
	void FixedUpdate()//////////FixedUpdate
	{
	
		// onGrounded is true only while the zombie is below y = -3.
		if(my_transform.position.y < -3)
		{
			zombie_data.onGrounded = true;
		}
		else
		{
			zombie_data.onGrounded = false;
		}
		
		if(my_transform.position.z <3)
			my_transform.position = new Vector3(my_transform.position.x, my_transform.position.y, 3);

		// Ground zombie: both heights are zeroed, so the look vector is horizontal and the zombie
		// turns only about the vertical axis.
		if(!IsOtherZombie)
		{
		Vector3 target = zombie_data.move_target.position;
		target.x = zombie_data.move_target.position.x;
		target.y = 0;
		target.z = zombie_data.move_target.position.z;
		
		Vector3 target2 = my_transform.position;
		target2.x = my_transform.position.x;
		target2.y = 0;
		target2.z = my_transform.position.z;
		
		var rotation = Quaternion.LookRotation(target - target2);
		
		// Inside FixedUpdate, Time.deltaTime is the fixed step, so at a 0.02 s step the factor is
		// 2. Slerp clamps it to 1, and the zombie faces the target at once.
		my_transform.rotation = Quaternion.Slerp(my_transform.rotation, rotation, Time.deltaTime * 100);

		// Only upward velocity is cancelled. Gravity can still pull the zombie down, but it cannot
		// be knocked upward.
		if(my_gameobject.rigidbody.velocity.y > 0)
		{
			my_gameobject.rigidbody.velocity = new Vector3(0, 0, 0);
		}
		}
		else
		{
			
			// Other zombie: the look vector keeps the height difference, so the zombie can also
			// pitch toward a target above or below it.
			Vector3 target = zombie_data.move_target.position;
			Vector3 target2 = my_transform.position;
			var rotation = Quaternion.LookRotation(target - target2);
			my_transform.rotation = Quaternion.Slerp(my_transform.rotation, rotation, Time.deltaTime * 100);

			// While alive, any vertical speed is zeroed. After death the velocity is left alone,
			// so the gravity that Hit turns on for this kind can drop the body.
			if(zombie_health_mode != "dead")
			{
				if(my_gameobject.rigidbody.velocity.y != 0)
				{
					my_gameobject.rigidbody.velocity = new Vector3(0, 0, 0);
				}
			}


		}
		
		
	}

	public void read_next_combo(float mode)
	{
	}
	/// <summary>
	/// Turns the zombie live and prepares its first move combo. do_next_ani calls it once, through
	/// firstAnimation.
	/// </summary>
	public void InitData()				//몬스터 스테이터스데이터 , 콘보데이터 초기화
	{
		zombie_data.head.active = true;
		zombie_data.body.active = true;
		// Only ground zombies get gravity here. Other zombies stay weightless until Hit turns
		// gravity on when they die.
		if(IsOtherZombie == false)
		{
		rigidbody.useGravity = true;
		}


		// Tables are fetched before combos are drawn, because the Get*ComboData methods index into
		// them. A name with no table leaves the draw to fail.
		moveActionData = monsterActionMgr.GetActionData(moviePattenName);
		attackActionData = monsterActionMgr.GetActionData(attackPattenName);
		backActionData = monsterActionMgr.GetActionData(backPattenName);

		focusMoveComboData = GetMoveComboData();
		focusAttackComboData = GetAttackComboData();
		focusBackComboData = GetBackComboData();

		// The cursor is set to the first clip of the move combo. do_next_ani can still switch to
		// an attack combo on the same call if the target is already close.
		zombie_combo_check.now_combo_no = 0;
		zombie_combo_check.max_combo_no = focusMoveComboData.Count;
	}
	
	/// <summary>
	/// Only stores the names. It must be called before the first do_next_ani for InitData to load
	/// these patterns.
	/// </summary>
	public void SetMonsterActionData(string attackPatten, string moviePatten, string backPatten, string animationSetting)
	{
		attackPattenName = attackPatten;
		moviePattenName = moviePatten;
		backPattenName = backPatten;
		animationSettingName = animationSetting;
	}

	/// <summary>
	/// Starts the spawn phase. The zombie stays immortal, and the next do_next_ani begins with the
	/// distance check.
	/// </summary>
	public void set_first(string spawnAniamtionName)
	{

		isSetFirst = true;

		zombie_health_mode = "immortal";
		zombie_doing_mode = "check_distance";
		
		zombie_data.spawn_ani = spawnAniamtionName;
		zombie_animation.Play(zombie_data.spawn_ani);

		// Clears any leftover velocity. A max angular velocity of 0 stops physics spin, so only
		// FixedUpdate's rotation turns the zombie.
		my_gameobject.rigidbody.velocity = new Vector3(0,0,0);
		my_gameobject.rigidbody.maxAngularVelocity = 0;
	}

	/// <summary>
	/// Moves by move_direction * move_speed per second. For example, speed 2 at 60 fps moves about
	/// 0.033 units per frame along the direction.
	/// </summary>
	public void zombie_Move()
	{
		if (zombie_doing_mode == "move_to_attack")
		{
			// Squared distance is compared with melee_attack_ground minus 10. With
			// melee_attack_ground 25 the zombie stops advancing at a squared distance of 15 (about
			// 3.9 units), a little inside the attack check in do_next_ani.
			if((zombie_data.attack_target.position - my_transform.position).sqrMagnitude > (zombie_data.melee_attack_ground - 10))
			{
				my_transform.position += zombie_data.move_direction * zombie_data.move_speed * Time.deltaTime;
			}
		}
		else
		{
			my_transform.position += zombie_data.move_direction * zombie_data.move_speed * Time.deltaTime;
		}
	}

	public void set_move_combo()
	{
	}

	/// <summary>
	/// Draws a fresh attack combo, resets the cursor to it and starts its first clip.
	/// </summary>
	public void set_attack_combo()
	{
		focusAttackComboData = GetAttackComboData();

		zombie_combo_check.now_combo_no = 0;
		zombie_combo_check.max_combo_no = focusAttackComboData.Count;

		// The table is re-fetched after the draw, so a changed attackPattenName affects the next
		// draw, not this one.
		attackActionData = monsterActionMgr.GetActionData(attackPattenName);
		// A clip different from the last one is cross-faded over 0.2 s. The same clip is stopped
		// and played again so it restarts from its first frame instead of fading into itself.
		if(zombie_combo_check.before_animation != focusAttackComboData[zombie_combo_check.now_combo_no])
		{
			zombie_combo_check.before_animation = focusAttackComboData[zombie_combo_check.now_combo_no];
			zombie_animation.CrossFade(focusAttackComboData[zombie_combo_check.now_combo_no], 0.2f);
		}
		else
		{
			zombie_combo_check.before_animation = focusAttackComboData[zombie_combo_check.now_combo_no];
			zombie_animation.Stop(focusAttackComboData[zombie_combo_check.now_combo_no]);
			zombie_animation.Play(focusAttackComboData[zombie_combo_check.now_combo_no]);
		}
		// The cursor now points at the second clip, which the next do_next_ani call will play.
		zombie_combo_check.now_combo_no += 1;
	}

	/// <summary>
	/// Draws a back combo and starts its first clip right away. Hit calls it when bash damage
	/// overflows.
	/// </summary>
	public void set_back_combo()
	{
		focusBackComboData = GetBackComboData();
		
		zombie_combo_check.now_combo_no = 0;
		zombie_combo_check.max_combo_no = focusBackComboData.Count;
		
		backActionData = monsterActionMgr.GetActionData(backPattenName);
			zombie_combo_check.before_animation = focusBackComboData[zombie_combo_check.now_combo_no];
			// Stop() halts every clip, so the back clip replaces a hurt or attack clip with no
			// blend.
			zombie_animation.Stop();
			zombie_animation.Play(focusBackComboData[zombie_combo_check.now_combo_no]);
		zombie_combo_check.now_combo_no ++;
	}

	/// <summary>
	/// Advances the behaviour by one clip. Each call picks the next clip of the current combo,
	/// draws a new combo when the current one is used up, and switches mode by squared distance to
	/// attack_target.
	/// </summary>
	public void do_next_ani()
	{
		// A dead zombie only re-fades to dead_big1. No combo or mode logic runs.
		if(zombie_health_mode == "dead")
		{
			zombie_animation.CrossFade("dead_big1");
			return ;
		}

		if(firstAnimation)
		{
			firstAnimation = false;
			InitData();
		}


		// First decision after spawning or setup: invulnerability ends, then the zombie chooses
		// between moving and attacking.
		if (zombie_doing_mode == "check_distance")
		{

			if(zombie_health_mode == "immortal" || zombie_health_mode == "defence")
			{
				zombie_health_mode = "normal";
			}

			// sqrMagnitude is a squared distance, so melee_attack_ground is in squared units. With
			// a value of 25, a target 6 units away (36) means move and one 4 units away (16) means
			// attack.
			if((zombie_data.attack_target.position - my_transform.position).sqrMagnitude > zombie_data.melee_attack_ground)
			{
				zombie_doing_mode = "move_to_attack";
				
				// Guards the index. If the move combo is empty, the mode still changes but no clip
				// starts.
				if(zombie_combo_check.max_combo_no > zombie_combo_check.now_combo_no)
				{
					zombie_combo_check.before_animation = focusMoveComboData[zombie_combo_check.now_combo_no];
					zombie_animation.CrossFade(focusMoveComboData[zombie_combo_check.now_combo_no], 0.2f);
					zombie_combo_check.now_combo_no += 1;
					
				}
				
			}
			else
			{
				// set_attack_combo resets the cursor to the attack list before the mode changes,
				// so the next call indexes focusAttackComboData safely.
				set_attack_combo();
				zombie_doing_mode = "attack";
			}
			
			
			
		}
		else if (zombie_doing_mode == "move_to_attack")
		{
			if((zombie_data.attack_target.position - my_transform.position).sqrMagnitude > zombie_data.melee_attack_ground)
			{
				if(zombie_combo_check.max_combo_no > zombie_combo_check.now_combo_no)
				{
					// Same clip as last time: stop and play it so it restarts from the beginning.
					if(zombie_combo_check.before_animation == focusMoveComboData[zombie_combo_check.now_combo_no])
					{
						zombie_combo_check.before_animation = focusMoveComboData[zombie_combo_check.now_combo_no];
						zombie_animation.Stop(focusMoveComboData[zombie_combo_check.now_combo_no]);
						zombie_animation.Play(focusMoveComboData[zombie_combo_check.now_combo_no]);
						zombie_combo_check.now_combo_no += 1;
					}
					else
					{
						zombie_combo_check.before_animation = focusMoveComboData[zombie_combo_check.now_combo_no];
						zombie_animation.CrossFade(focusMoveComboData[zombie_combo_check.now_combo_no], 0.2f);
						zombie_combo_check.now_combo_no += 1;
					}
				}
				else
				{
					// Move combo used up while the target is still far: a new one is drawn. Index
					// 0 assumes the drawn list is not empty.
					focusMoveComboData = GetMoveComboData();
					zombie_combo_check.now_combo_no = 0;
					zombie_combo_check.max_combo_no = focusMoveComboData.Count;
					
					if(zombie_combo_check.before_animation != focusMoveComboData[zombie_combo_check.now_combo_no])
					{
						zombie_combo_check.before_animation = focusMoveComboData[zombie_combo_check.now_combo_no];
						zombie_animation.CrossFade(focusMoveComboData[zombie_combo_check.now_combo_no], 0.2f);
					}
					else
					{
						zombie_combo_check.before_animation = focusMoveComboData[zombie_combo_check.now_combo_no];
						zombie_animation.Stop(focusMoveComboData[zombie_combo_check.now_combo_no]);
						zombie_animation.Play(focusMoveComboData[zombie_combo_check.now_combo_no]);
					}
					zombie_combo_check.now_combo_no += 1;
				}
			}
			else
			{
				set_attack_combo();
				zombie_doing_mode = "attack";
			}
		
		}
		else if (zombie_doing_mode == "attack")
		{
			// Inside melee range, attack combos play back to back. A new one is drawn each time
			// the current one ends.
			if((zombie_data.attack_target.position - my_transform.position).sqrMagnitude < zombie_data.melee_attack_ground)
			{
				if(zombie_combo_check.max_combo_no > zombie_combo_check.now_combo_no)
				{
					if(zombie_combo_check.before_animation == focusAttackComboData[zombie_combo_check.now_combo_no])
					{
						zombie_combo_check.before_animation = focusAttackComboData[zombie_combo_check.now_combo_no];
						zombie_animation.Stop(focusAttackComboData[zombie_combo_check.now_combo_no]);
						zombie_animation.Play(focusAttackComboData[zombie_combo_check.now_combo_no]);
						zombie_combo_check.now_combo_no += 1;
					}
					else
					{
						zombie_combo_check.before_animation = focusAttackComboData[zombie_combo_check.now_combo_no];
						zombie_animation.CrossFade(focusAttackComboData[zombie_combo_check.now_combo_no], 0.2f);
						zombie_combo_check.now_combo_no += 1;
					}
				}
				else
				{
					focusAttackComboData = GetAttackComboData();
					zombie_combo_check.now_combo_no = 0;
					zombie_combo_check.max_combo_no = focusAttackComboData.Count;
					
					if(zombie_combo_check.before_animation != focusAttackComboData[zombie_combo_check.now_combo_no])
					{
						zombie_combo_check.before_animation = focusAttackComboData[zombie_combo_check.now_combo_no];
						zombie_animation.CrossFade(focusAttackComboData[zombie_combo_check.now_combo_no], 0.2f);
					}
					else
					{
						zombie_combo_check.before_animation = focusAttackComboData[zombie_combo_check.now_combo_no];
						zombie_animation.Stop(focusAttackComboData[zombie_combo_check.now_combo_no]);
						zombie_animation.Play(focusAttackComboData[zombie_combo_check.now_combo_no]);
					}
					zombie_combo_check.now_combo_no += 1; 
				}
			}
			else
			{
				// Target now out of range: the current attack combo still plays to its end. Only
				// when it is used up does the zombie switch to moving.
				if(zombie_combo_check.max_combo_no > zombie_combo_check.now_combo_no)
				{
					if(zombie_combo_check.before_animation == focusAttackComboData[zombie_combo_check.now_combo_no])
					{
						zombie_combo_check.before_animation = focusAttackComboData[zombie_combo_check.now_combo_no];
						zombie_animation.Stop(focusAttackComboData[zombie_combo_check.now_combo_no]);
						zombie_animation.Play(focusAttackComboData[zombie_combo_check.now_combo_no]);
						zombie_combo_check.now_combo_no += 1;
					}
					else
					{
						zombie_combo_check.before_animation = focusAttackComboData[zombie_combo_check.now_combo_no];
						zombie_animation.CrossFade(focusAttackComboData[zombie_combo_check.now_combo_no], 0.2f);
						zombie_combo_check.now_combo_no += 1;
					}
				}
				else
				{
					// Mode, combo list and cursor change together, so the next call reads
					// focusMoveComboData with a valid index.
					zombie_doing_mode = "move_to_attack";
					
					focusMoveComboData = GetMoveComboData();
					zombie_combo_check.now_combo_no = 0;
					zombie_combo_check.max_combo_no = focusMoveComboData.Count;
					
					if(zombie_combo_check.before_animation != focusMoveComboData[zombie_combo_check.now_combo_no])
					{
						zombie_combo_check.before_animation = focusMoveComboData[zombie_combo_check.now_combo_no];
						zombie_animation.CrossFade(focusMoveComboData[zombie_combo_check.now_combo_no], 0.2f);
					}
					else
					{
						zombie_combo_check.before_animation = focusMoveComboData[zombie_combo_check.now_combo_no];
						zombie_animation.Stop(focusMoveComboData[zombie_combo_check.now_combo_no]);
						zombie_animation.Play(focusMoveComboData[zombie_combo_check.now_combo_no]);
					}
					zombie_combo_check.now_combo_no += 1;
				}
			}
		}
		else if (zombie_doing_mode == "back")
		{
			// Back mode uses its own squared range, melee_back_ground. While the target stays
			// inside it, the back combo plays clip by clip.
			if((zombie_data.attack_target.position - my_transform.position).sqrMagnitude < zombie_data.melee_back_ground)
			{
				
				if(zombie_combo_check.max_combo_no > zombie_combo_check.now_combo_no)
				{
					if(zombie_combo_check.before_animation == focusBackComboData[zombie_combo_check.now_combo_no])
					{
						zombie_combo_check.before_animation = focusBackComboData[zombie_combo_check.now_combo_no];
						zombie_animation.Stop(focusBackComboData[zombie_combo_check.now_combo_no]);
						zombie_animation.Play(focusBackComboData[zombie_combo_check.now_combo_no]);
						zombie_combo_check.now_combo_no += 1;
					}
					else
					{
						zombie_combo_check.before_animation = focusBackComboData[zombie_combo_check.now_combo_no];
						zombie_animation.CrossFade(focusBackComboData[zombie_combo_check.now_combo_no], 0.2f);
						zombie_combo_check.now_combo_no += 1;
					}
				}
				else
				{
					// After the back combo ends, the zombie moves rather than attacks. The next
					// call's distance check then decides whether to attack.
					zombie_doing_mode = "move_to_attack";
					
					focusMoveComboData = GetMoveComboData();
					zombie_combo_check.now_combo_no = 0;
					zombie_combo_check.max_combo_no = focusMoveComboData.Count;
					
					if(zombie_combo_check.before_animation != focusMoveComboData[zombie_combo_check.now_combo_no])
					{
						zombie_combo_check.before_animation = focusMoveComboData[zombie_combo_check.now_combo_no];
						zombie_animation.CrossFade(focusMoveComboData[zombie_combo_check.now_combo_no], 0.2f);
					}
					else
					{
						zombie_combo_check.before_animation = focusMoveComboData[zombie_combo_check.now_combo_no];
						zombie_animation.Stop(focusMoveComboData[zombie_combo_check.now_combo_no]);
						zombie_animation.Play(focusMoveComboData[zombie_combo_check.now_combo_no]);
					}
					zombie_combo_check.now_combo_no += 1;
				}
			}
			else
			{
				// Target left the back range: the back combo is cut off and a move combo starts on
				// this call.
				zombie_doing_mode = "move_to_attack";
				
				focusMoveComboData = GetMoveComboData();
				zombie_combo_check.now_combo_no = 0;
				zombie_combo_check.max_combo_no = focusMoveComboData.Count;
				
				if(zombie_combo_check.before_animation != focusMoveComboData[zombie_combo_check.now_combo_no])
				{
					zombie_combo_check.before_animation = focusMoveComboData[zombie_combo_check.now_combo_no];
					zombie_animation.CrossFade(focusMoveComboData[zombie_combo_check.now_combo_no], 0.2f);
				}
				else
				{
					zombie_combo_check.before_animation = focusMoveComboData[zombie_combo_check.now_combo_no];
					zombie_animation.Stop(focusMoveComboData[zombie_combo_check.now_combo_no]);
					zombie_animation.Play(focusMoveComboData[zombie_combo_check.now_combo_no]);
				}
				zombie_combo_check.now_combo_no += 1;
				
			}
			
		}
	}
	
	/// <summary>
	/// Registers speeds for animation clips by name. A clip not already on the Animation component
	/// is first loaded from Resources under the set_ani folder.
	/// </summary>
	public void SetAnimationData(Dictionary<string,float> datas)
	{
		foreach(KeyValuePair<string,float> pair in datas)
		{
			if(zombie_animation.GetClip(pair.Key) == null)
			{
				zombie_animation.AddClip(Resources.Load("testzom/people_zombie/animation/set_ani/" + pair.Key) as AnimationClip, pair.Key);
			}
			// The indexer needs the clip to exist, which is why it is added first. A value of 1.5
			// plays the clip at one and a half times normal speed.
			zombie_animation[pair.Key].speed = pair.Value;
		}
	}
	
	/// <summary>
	/// Replaces the move table. InitData overwrites it with monsterActionMgr's table, so this call
	/// lasts only if made after InitData.
	/// </summary>
	public void SetMoveActionData(Dictionary<int, List<string>> datas)
	{
		moveActionData = datas;
	}

	/// <summary>
	/// Unity's integer Random.Range leaves out the upper bound. With 3 entries it returns 1, 2 or
	/// 3, matching keys that start at 1.
	/// </summary>
	public List<string> GetMoveComboData()
	{
		return moveActionData[UnityEngine.Random.Range(1, moveActionData.Count+1)];
	}

	public List<string> GetAttackComboData()
	{
		return attackActionData[UnityEngine.Random.Range(1, attackActionData.Count+1)];
	}

	public List<string> GetBackComboData()
	{
		return backActionData[UnityEngine.Random.Range(1, backActionData.Count+1)];
	}
	

	

	/// <summary>
	/// Applies one hit. name selects the damage rule: "Head" scales damage by gun type, "Bomb" uses
	/// fixed death and hurt clips, and any other name takes plain damage. Each path then plays a
	/// death or hurt reaction and checks bash damage.
	/// </summary>
	public void Hit(string name, int Damege, CGun.GunType type = CGun.GunType.HANDGUN)
	{

		// No damage while spawning, defending or already dead, so a death is processed once.
		if(zombie_health_mode == "immortal" || zombie_health_mode == "defence" || zombie_health_mode == "dead")
		{
			return ;
		}
		// These ratios apply only on the "Head" path.
		float handgunRatio = 5.0f;
		float shotgunRatio = 1.5f;
		float autoRatio = 2.00f;
		float sniperRatio = 3.00f;

		float gunRatio = 1.0f;
		switch(type)
		{
		case CGun.GunType.HANDGUN:
			gunRatio = handgunRatio;
			break;
		case CGun.GunType.SHOTGUN:
			gunRatio = shotgunRatio;
			break;
		case CGun.GunType.AUTOMATIC:
			gunRatio = autoRatio;
			break;
		case CGun.GunType.SNIPERRIFLE:
			gunRatio = sniperRatio;
			break;

		default:
			gunRatio = handgunRatio;
			break;
		}

		if(name == "Head")
		{
			if(zombie_data.life > 0){
				// The product is truncated to int. For example, 10 with a handgun takes 50, and 7
				// with a shotgun takes 10 (from 10.5).
				zombie_data.life -= (int)(Damege*gunRatio);
				// Bash damage uses the same scaled value, so head shots fill the bash gauge
				// faster.
				zombie_data._BashDamege += (int)(Damege*gunRatio);
				if(zombie_data.life <= 0)
				{
					zombie_health_mode = "dead";
					PlaySound("Dead");
					// The explosion is spawned 4 units above the zombie, and area damage uses the
					// zombie's own damege value.
					if(IsExplosion)
					{
						Instantiate(Explosion,
						            new Vector3(my_transform.position.x, my_transform.position.y+4, my_transform.position.z),
						            Quaternion.identity);

						gameSystemMgr.EnemyExplosion(my_transform.position, zombie_data.damege);
					}

					if(IsOtherZombie)
					{
						zombie_animation.Play("dead");
						my_transform.rigidbody.useGravity = true;
					}
					else
					{
						my_transform.rigidbody.useGravity = false;
						// Range(0, 5) gives 0 to 4. Values 1 to 4 pick their own clip and 0 falls
						// to dead_big1, so each clip has a one-in-five chance.
						switch(UnityEngine.Random.Range(0, 5))
						{
						case 1:
							zombie_animation.Play("dead_middle1");
							break;
						case 2:
							zombie_animation.Play("dead_middle2");
							break;
						case 3:
							zombie_animation.Play("dead_normal1");
							break;
						case 4:
							zombie_animation.Play("dead_normal2");
							break;
						default:
							zombie_animation.Play("dead_big1");
							break;
						}
					}
					
					// Head and body are switched off, as they were before InitData.
					zombie_data.head.active = false;
					zombie_data.body.active = false;
				}
				else
				{
					PlaySound("Attacked");
					// Other zombies always restart the single hurt clip from the start.
					if(IsOtherZombie)
					{
						if(zombie_combo_check.before_animation == "hurt")
						{
							zombie_combo_check.before_animation = "hurt";
							zombie_animation.Stop();
							zombie_animation.Play("hurt");
						}
						else
						{
							zombie_combo_check.before_animation = "hurt";
							zombie_animation.Stop();
							zombie_animation.Play("hurt");
						}
					}
					else
					{
						// Shotgun hits on ground zombies use the full hurt_middle clips, which
						// replace the current clip.
						if(type == CGun.GunType.SHOTGUN)
						{
							// Zombie types in this list flinch on every shotgun hit.
							if(zombie_data.name == "BomberZombie1"
							   || zombie_data.name == "BomberZombie2"
							   || zombie_data.name == "PeopleZombieSlow1"
							   || zombie_data.name == "PeopleZombieSlow2"
							   || zombie_data.name == "PeopleZombieSlow3"
							   || zombie_data.name == "PeopleZombieNormal1"
							   || zombie_data.name == "PeopleZombieNormal2"
							   || zombie_data.name == "PeopleZombieNormal3"
							   || zombie_data.name == "ShieldZombie1"
							   || zombie_data.name == "ShieldZombie2"
							   || zombie_data.name == "StalkerZombie1"
							   || zombie_data.name == "StalkerZombie2"
							   || zombie_data.name == "PeopleZombieFast1"
							   || zombie_data.name == "PeopleZombieFast2"
							   || zombie_data.name == "PeopleZombieFast3"
							   || zombie_data.name == "JumpZombie1"
							   || zombie_data.name == "JumpZombie2"
							   || zombie_data.name == "SpaceMeatZombie1"
							   || zombie_data.name == "SpaceMeatZombie2")
							{
								switch(UnityEngine.Random.Range(0, 3))
								{
								case 0:
									zombie_combo_check.before_animation = "hurt_middle1";
									zombie_animation.Stop();
									zombie_animation.Play("hurt_middle1");
									break;
								case 1:
									zombie_combo_check.before_animation = "hurt_middle2";
									zombie_animation.Stop();
									zombie_animation.Play("hurt_middle2");
									break;
								case 2:
									zombie_combo_check.before_animation = "hurt_middle3";
									zombie_animation.Stop();
									zombie_animation.Play("hurt_middle3");
									break;
								default:
									zombie_combo_check.before_animation = "hurt_middle1";
									zombie_animation.Stop();
									zombie_animation.Play("hurt_middle1");
									break;
								}
							}
							else
							{
								// Any other zombie type flinches on a shotgun hit only when the
								// roll is 1 out of 0 to 4, a one-in-five chance.
								if(UnityEngine.Random.Range(0, 5) == 1)
								{
								switch(UnityEngine.Random.Range(0, 3))
								{
								case 0:
									zombie_combo_check.before_animation = "hurt_middle1";
									zombie_animation.Stop();
									zombie_animation.Play("hurt_middle1");
									break;
								case 1:
									zombie_combo_check.before_animation = "hurt_middle2";
									zombie_animation.Stop();
									zombie_animation.Play("hurt_middle2");
									break;
								case 2:
									zombie_combo_check.before_animation = "hurt_middle3";
									zombie_animation.Stop();
									zombie_animation.Play("hurt_middle3");
									break;
								default:
									zombie_combo_check.before_animation = "hurt_middle1";
									zombie_animation.Stop();
									zombie_animation.Play("hurt_middle1");
									break;
								}
								}
							}
						}
						else
						{
							
							// Range(0, 4) gives 0 to 3, so hurt_blend1 comes up half the time and
							// hurt_blend2 and hurt_blend3 a quarter each.
							switch(UnityEngine.Random.Range(0, 4))
							{
							case 0:
								// Blend mixes the hurt clip in at weight 0.6 without stopping the
								// current clip. before_animation is left as it is, so the combo
								// carries on.
								zombie_animation.Blend("hurt_blend1", 0.6f);
								break;
							case 1:
								zombie_animation.Blend("hurt_blend1", 0.6f);
								break;
							case 2:
								zombie_animation.Blend("hurt_blend2", 0.6f);
								break;
							case 3:
								zombie_animation.Blend("hurt_blend3", 0.6f);
								break;
							case 4:
								zombie_animation.Blend("hurt_head_blend1", 0.6f);
								break;
							default:
								if(zombie_combo_check.before_animation == "hurt_big1")
								{
									zombie_combo_check.before_animation = "hurt_big1";
									zombie_animation.Stop();
									zombie_animation.Play("hurt_big1");
								}
								else
								{
									zombie_combo_check.before_animation = "hurt_big1";
									zombie_animation.CrossFade("hurt_big1", 0.2f);
								}
								break;
							}
						}
					}
				}

				// Bash damage collects across hits. Once it exceeds bashGuage it resets to 0, even
				// when the zombie is dead or has no back pattern.
				if(zombie_data._BashDamege > zombie_data.bashGuage)
				{
					zombie_data._BashDamege = 0;
					if(IsBackPatten && zombie_health_mode != "dead")
					{
						zombie_doing_mode = "back";
						set_back_combo();
					}
				}
			}
		}
		else if(name == "Bomb")
		{
			if(zombie_data.life > 0){
				zombie_data.life -= Damege;
				zombie_data._BashDamege += Damege;
				
				if(zombie_data.life <= 0)
				{
					zombie_health_mode = "dead";
					PlaySound("Dead");
					if(IsExplosion)
					{
						Instantiate(Explosion,
						            new Vector3(my_transform.position.x, my_transform.position.y+4, my_transform.position.z),
						            Quaternion.identity);

						gameSystemMgr.EnemyExplosion(my_transform.position, zombie_data.damege);
					}
					
					if(IsOtherZombie)
					{
						zombie_animation.Play("dead");
						my_transform.rigidbody.useGravity = true;
					}
					else
					{
						my_transform.rigidbody.useGravity = false;
						zombie_animation.Play("dead_big1");
					}
					
					zombie_data.head.active = false;
					zombie_data.body.active = false;
				}
				else
				{
					PlaySound("Attacked");
					if(IsOtherZombie)
					{
						if(zombie_combo_check.before_animation == "hurt")
						{
							zombie_combo_check.before_animation = "hurt";
							zombie_animation.Stop();
							zombie_animation.Play("hurt");
						}
						else
						{
							zombie_combo_check.before_animation = "hurt";
							zombie_animation.Stop();
							zombie_animation.Play("hurt");
						}
					}
					else
					{
							// hurt_big1 restarts if it was the last clip started and cross-fades
							// in otherwise.
							if(zombie_combo_check.before_animation == "hurt_big1")
							{
								zombie_combo_check.before_animation = "hurt_big1";
								zombie_animation.Stop();
								zombie_animation.Play("hurt_big1");
							}
							else
							{
								zombie_combo_check.before_animation = "hurt_big1";
								zombie_animation.CrossFade("hurt_big1", 0.2f);
							}
					}
				}
				
				if(zombie_data._BashDamege > zombie_data.bashGuage)
				{
					zombie_data._BashDamege = 0;
					if(IsBackPatten && zombie_health_mode != "dead")
					{
						zombie_doing_mode = "back";
						set_back_combo();
					}
				}
				
			}
		}
		else
		{
			if(zombie_data.life > 0){
				zombie_data.life -= Damege;

				zombie_data._BashDamege += Damege;
				
				if(zombie_data.life <= 0)
				{
					zombie_health_mode = "dead";
					PlaySound("Dead");
					if(IsExplosion)
					{
						Instantiate(Explosion,
						            new Vector3(my_transform.position.x, my_transform.position.y+4, my_transform.position.z),
						            Quaternion.identity);

						gameSystemMgr.EnemyExplosion(my_transform.position, zombie_data.damege);
					}

					if(IsOtherZombie)
					{
						zombie_animation.Play("dead");
						my_transform.rigidbody.useGravity = true;
					}
					else
					{
						my_transform.rigidbody.useGravity = false;
						switch(UnityEngine.Random.Range(0, 5))
						{
						case 1:
							zombie_animation.Play("dead_middle1");
							break;
						case 2:
							zombie_animation.Play("dead_middle2");
							break;
						case 3:
							zombie_animation.Play("dead_normal1");
							break;
						case 4:
							zombie_animation.Play("dead_normal2");
							break;
						default:
							zombie_animation.Play("dead_big1");
							break;
						}
					}
					
					zombie_data.head.active = false;
					zombie_data.body.active = false;
				}
				else
				{
					PlaySound("Attacked");
					if(IsOtherZombie)
					{
						if(zombie_combo_check.before_animation == "hurt")
						{
							zombie_combo_check.before_animation = "hurt";
							zombie_animation.Stop();
							zombie_animation.Play("hurt");
						}
						else
						{
							zombie_combo_check.before_animation = "hurt";
							zombie_animation.Stop();
							zombie_animation.Play("hurt");
						}
					}
					else
					{
						if(type == CGun.GunType.SHOTGUN)
						{
							if(zombie_data.name == "BomberZombie1"
							   || zombie_data.name == "BomberZombie2"
							   || zombie_data.name == "PeopleZombieSlow1"
							   || zombie_data.name == "PeopleZombieSlow2"
							   || zombie_data.name == "PeopleZombieSlow3"
							   || zombie_data.name == "PeopleZombieNormal1"
							   || zombie_data.name == "PeopleZombieNormal2"
							   || zombie_data.name == "PeopleZombieNormal3"
							   || zombie_data.name == "ShieldZombie1"
							   || zombie_data.name == "ShieldZombie2"
							   || zombie_data.name == "StalkerZombie1"
							   || zombie_data.name == "StalkerZombie2"
							   || zombie_data.name == "PeopleZombieFast1"
							   || zombie_data.name == "PeopleZombieFast2"
							   || zombie_data.name == "PeopleZombieFast3"
							   || zombie_data.name == "JumpZombie1"
							   || zombie_data.name == "JumpZombie2"
							   || zombie_data.name == "SpaceMeatZombie1"
							   || zombie_data.name == "SpaceMeatZombie2")
							{
								switch(UnityEngine.Random.Range(0, 3))
								{
								case 0:
									zombie_combo_check.before_animation = "hurt_middle1";
									zombie_animation.Stop();
									zombie_animation.Play("hurt_middle1");
									break;
								case 1:
									zombie_combo_check.before_animation = "hurt_middle2";
									zombie_animation.Stop();
									zombie_animation.Play("hurt_middle2");
									break;
								case 2:
									zombie_combo_check.before_animation = "hurt_middle3";
									zombie_animation.Stop();
									zombie_animation.Play("hurt_middle3");
									break;
								default:
									zombie_combo_check.before_animation = "hurt_middle1";
									zombie_animation.Stop();
									zombie_animation.Play("hurt_middle1");
									break;
								}
							}
							else
							{
								if(UnityEngine.Random.Range(0, 5) == 1)
								{
	
									switch(UnityEngine.Random.Range(0, 3))
									{
									case 0:
										zombie_combo_check.before_animation = "hurt_middle1";
										zombie_animation.Stop();
										zombie_animation.Play("hurt_middle1");
										break;
									case 1:
										zombie_combo_check.before_animation = "hurt_middle2";
										zombie_animation.Stop();
										zombie_animation.Play("hurt_middle2");
										break;
									case 2:
										zombie_combo_check.before_animation = "hurt_middle3";
										zombie_animation.Stop();
										zombie_animation.Play("hurt_middle3");
										break;
									default:
										zombie_combo_check.before_animation = "hurt_middle1";
										zombie_animation.Stop();
										zombie_animation.Play("hurt_middle1");
										break;
									}
								}
							}
						}
						else
						{
							
							switch(UnityEngine.Random.Range(0, 4))
							{
							case 0:
								zombie_animation.Blend("hurt_blend1", 0.6f);
								break;
							case 1:
								zombie_animation.Blend("hurt_blend1", 0.6f);
								break;
							case 2:
								zombie_animation.Blend("hurt_blend2", 0.6f);
								break;
							case 3:
								zombie_animation.Blend("hurt_blend3", 0.6f);
								break;
							case 4:
								zombie_animation.Blend("hurt_head_blend1", 0.6f);
								break;
							default:
								if(zombie_combo_check.before_animation == "hurt_big1")
								{
									zombie_combo_check.before_animation = "hurt_big1";
									zombie_animation.Stop();
									zombie_animation.Play("hurt_big1");
								}
								else
								{
									zombie_combo_check.before_animation = "hurt_big1";
									zombie_animation.CrossFade("hurt_big1", 0.2f);
								}
								break;
							}
						}
					}
				}
				
				if(zombie_data._BashDamege > zombie_data.bashGuage)
				{
					zombie_data._BashDamege = 0;
					if(IsBackPatten && zombie_health_mode != "dead")
					{
						zombie_doing_mode = "back";
						set_back_combo();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Forwards the model customisation to aniplayer.
	/// </summary>
	public void ModelCustom(string name, string number)
	{
		aniplayer.ModelCustom(name, number);
	}
	
	/// <summary>
	/// Spawns Bullet1 at ShootPosition1, aimed along that point's rotation. Both must be assigned.
	/// </summary>
	public void ShootBullet1()
	{
		Instantiate(	Bullet1,
		            	ShootPosition1.position,
		            	ShootPosition1.rotation);
	}

	/// <summary>
	/// Same as ShootBullet1, but uses Bullet2 and ShootPosition2.
	/// </summary>
	public void ShootBullet2()
	{
		Instantiate(	Bullet2,
		            	ShootPosition2.position,
		            	ShootPosition2.rotation);
	}
	

	/// <summary>
	/// Plays a sound for a state: "Attack", "Attacked" or "Dead". zombie_data.name chooses the
	/// voice family.
	/// </summary>
	public void PlaySound(string state)
	{
		switch(state)
		{
		case "Attack":
			// The listed human-type zombies use the peoplezombie sounds. Fast types use the woman
			// sounds, and every other name falls to the space sounds.
			if(zombie_data.name == "BigPeopleZombie1" || zombie_data.name == "BigPeopleZombie2" || zombie_data.name == "BomberZombie1" || zombie_data.name == "BomberZombie2" || zombie_data.name == "PeopleZombieSlow1" || zombie_data.name == "PeopleZombieSlow2" || zombie_data.name == "PeopleZombieSlow3" || zombie_data.name == "PeopleZombieNormal1" || zombie_data.name == "PeopleZombieNormal2" || zombie_data.name == "PeopleZombieNormal3" || zombie_data.name == "ShieldZombie1" || zombie_data.name == "ShieldZombie2" || zombie_data.name == "SolderZombie1" || zombie_data.name == "SolderZombie2" || zombie_data.name == "StalkerZombie1" || zombie_data.name == "StalkerZombie2")
			{
				// Range(0, 2) returns 0 or 1, so each of the two variants plays half the time.
				if(UnityEngine.Random.Range(0,2) == 1)
					soundMgr.PlaySound("peoplezombie_attack1");
				else soundMgr.PlaySound("peoplezombie_attack2");
			}
			else if(zombie_data.name == "PeopleZombieFast1" || zombie_data.name == "PeopleZombieFast2" || zombie_data.name == "PeopleZombieFast3")
			{
				if(UnityEngine.Random.Range(0,2) == 1)
					soundMgr.PlaySound("peoplewomanzombie_attack1");
				else soundMgr.PlaySound("peoplewomanzombie_attack2");	
			}
			else
			{
				if(UnityEngine.Random.Range(0,2) == 1)
					soundMgr.PlaySound("spacezombie_attack1");
				else soundMgr.PlaySound("spacezombie_attack2");	
			}



			break;
		case "Attacked":
			if(zombie_data.name == "BigPeopleZombie1" || zombie_data.name == "BigPeopleZombie2" || zombie_data.name == "BomberZombie1" || zombie_data.name == "BomberZombie2" || zombie_data.name == "PeopleZombieSlow1" || zombie_data.name == "PeopleZombieSlow2" || zombie_data.name == "PeopleZombieSlow3" || zombie_data.name == "PeopleZombieNormal1" || zombie_data.name == "PeopleZombieNormal2" || zombie_data.name == "PeopleZombieNormal3" || zombie_data.name == "ShieldZombie1" || zombie_data.name == "ShieldZombie2" || zombie_data.name == "SolderZombie1" || zombie_data.name == "SolderZombie2" || zombie_data.name == "StalkerZombie1" || zombie_data.name == "StalkerZombie2")
			{
				if(UnityEngine.Random.Range(0,2) == 1)
					soundMgr.PlaySound("peoplezombie_attacked1");
				else soundMgr.PlaySound("peoplezombie_attacked2");
			}
			else if(zombie_data.name == "PeopleZombieFast1" || zombie_data.name == "PeopleZombieFast2" || zombie_data.name == "PeopleZombieFast3")
			{
				if(UnityEngine.Random.Range(0,2) == 1)
					soundMgr.PlaySound("peoplewomanzombie_attacked1");
				else soundMgr.PlaySound("peoplewomanzombie_attacked2");	
			}
			else
			{
				if(UnityEngine.Random.Range(0,2) == 1)
					soundMgr.PlaySound("spacezombie_attacked1");
				else soundMgr.PlaySound("spacezombie_attacked2");	
			}





			break;
		case "Dead":
			if(zombie_data.name == "BigPeopleZombie1" || zombie_data.name == "BigPeopleZombie2" || zombie_data.name == "BomberZombie1" || zombie_data.name == "BomberZombie2" || zombie_data.name == "PeopleZombieSlow1" || zombie_data.name == "PeopleZombieSlow2" || zombie_data.name == "PeopleZombieSlow3" || zombie_data.name == "PeopleZombieNormal1" || zombie_data.name == "PeopleZombieNormal2" || zombie_data.name == "PeopleZombieNormal3" || zombie_data.name == "ShieldZombie1" || zombie_data.name == "ShieldZombie2" || zombie_data.name == "SolderZombie1" || zombie_data.name == "SolderZombie2" || zombie_data.name == "StalkerZombie1" || zombie_data.name == "StalkerZombie2")
			{
				if(UnityEngine.Random.Range(0,2) == 1)
					soundMgr.PlaySound("peoplezombie_dead1");
				else soundMgr.PlaySound("peoplezombie_dead2");
			}
			else if(zombie_data.name == "PeopleZombieFast1" || zombie_data.name == "PeopleZombieFast2" || zombie_data.name == "PeopleZombieFast3")
			{
				if(UnityEngine.Random.Range(0,2) == 1)
					soundMgr.PlaySound("peoplewomanzombie_dead1");
				else soundMgr.PlaySound("peoplewomanzombie_dead2");	
			}
			else
			{
				if(UnityEngine.Random.Range(0,2) == 1)
					soundMgr.PlaySound("spacezombie_dead1");
				else soundMgr.PlaySound("spacezombie_dead2");	
			}

			break;
		// Any other state plays nothing.
		default:
			break;
		}
	}

	/// <summary>
	/// Passes the request to gameSystemMgr, which does the spawning.
	/// </summary>
	public void SpawnShadowMonster(string name)
	{
		gameSystemMgr.SpawnShadowMonster(name);
	}


}
