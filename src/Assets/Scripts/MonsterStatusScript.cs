/*
 * Runs one monster on a rigidbody. Start finds the player, the system manager and the respawn
 * point's waypoint grid, applies scale and physics constraints, registers the monster with the
 * manager and picks a first waypoint. Each FixedUpdate pauses the monster while the player's skill
 * is active, turns it toward its current waypoint (or, after the last one, toward the player), and
 * switches it to HIT once its z reaches MaxIncomingDistance. MonsterAction then moves it by AI
 * type, fires bullets, deals periodic damage in HIT and returns it from SHOT to NORMAL. Hit takes
 * incoming damage, and a dead monster may drop an item and is destroyed a few seconds later.
 */
using UnityEngine;

public class MonsterStatusScript : MonoBehaviour {
	public enum MonsterState {
		NORMAL = 0,		//정상
		SHOT,			//공격받음
		HIT,			//공격
		DEAD,			//사망
		ACTION,			//특수액션
		IDLE,
		MONSTERSTATECOUNT
	};

	public enum MonsterType 
	{
		NORMAL = 0,
		ELITE,
		BOSS,
		MONSTERTYPECOUNT,
	};

	public enum MonsterAIType 
	{
		NORMAL,
		RANGE,			//원거리 광역공격
		BOSS,			//보스전용 AI
	};

	public enum MonsterAttackType 
	{
		NORMAL = 0,		
		RANGE,
		EXPLOSING,
		MONSTERATTACKTYPECOUNT,
	};

	public enum MonsterGravitation
	{
		NORMAL = 0,			//중력 받는 연결체
		FLY,				//비행
		DONTMOVE,			//움직이지 않는 타입
	};
	
	private GameSystemMgrScript systemMgr;
	private MonsterAnimationScript MonsterAnimation;
	private RespawnPointScript respawnPoint;
	private GameObject Player;

	public int m_Life;
	/// <summary>
	/// Damage taken since the last reset. Once it exceeds m_BossBashGuage, a boss is knocked back;
	/// the BOSS AI may also set it to zero.
	/// </summary>
	private int _BossBashGuage;
	public int m_BossBashGuage;
	public int m_MonsterNumber;
	public MonsterType m_MonsterType;
	public MonsterState m_MonsterState;
	public MonsterAttackType m_MonsterAttackType;
	public MonsterGravitation m_MonsterGravitationType;
	public MonsterAIType m_MonsterAIType;
	public float m_Speed;
	public int m_Damege;
	public GameObject m_Head;
	public GameObject m_Body;
	private MonsterBodyScript m_BodyScript;
	public GameObject MagicParticle;
	public bool m_IsChampion;
	public GameObject BulletItem;
	/// <summary>
	/// The z value the monster advances to. At or below it the monster attacks, and FixedUpdate
	/// never lets z fall more than 1 below it.
	/// </summary>
	public float MaxIncomingDistance;
	public bool canMove = true;
	
	private Vector3 MoveTargetPostion;
	/// <summary>
	/// Set when a head shot kills the monster during the player's skill, so FixedUpdate can play
	/// the death after the skill ends.
	/// </summary>
	private bool _IsDead;
	/// <summary>
	/// False while the player's skill freezes the monster, so the current state's animation is
	/// replayed once when it resumes.
	/// </summary>
	private bool _IsUserSkill;

	//update object destroy variable.
	private float dieTime;
	/// <summary>
	/// Seconds from death until the item roll. destroyTime adds 1.5 more, so a dead monster is
	/// removed about 2.5 seconds after dying.
	/// </summary>
	private int dieCount = 1;
	private float attackTime;
	public int attackSpeed = 1;
	private bool IsAttackMode;
	/// <summary>
	/// How long SHOT lasts, in seconds, before MonsterAction returns the monster to NORMAL.
	/// </summary>
	private float shotCount = 0.5f;
	private float shotTime;
	/// <summary>
	/// 1-based index of the waypoint column being walked toward, from 1 to 4. The target is taken
	/// from column wayCount - 1 of wayPositions.
	/// </summary>
	private int wayCount = 1;

	private float actionTime;
	public float actionDeley;	
	public Transform MonsterBullet1;

	private bool IsDestroy;
	private float destroyTime = 1.5f;
	private float destroyCount;
	
	/// <summary>
	/// Interval, in seconds, for zeroing rigidbody velocity, so any velocity picked up from
	/// collisions lasts at most about this long.
	/// </summary>
	private float phsicsSyncTime = 1f;
	private float _phsicsSyncTime;

	public AudioClip ShotSound;
	public AudioClip HitSound;
	public AudioClip DeadSound;
	private AudioSource MonsterSound;

	// Use this for initialization
	void Start () {
		Player = GameObject.Find("Player");
		systemMgr = GameObject.Find("GameSystemMgr").GetComponent<GameSystemMgrScript>();
		respawnPoint = GameObject.Find("RespawnPoint").GetComponent<RespawnPointScript>();
		MonsterAnimation = GetComponentInChildren<MonsterAnimationScript>();
		MonsterSound = GetComponent<AudioSource>();
		m_BodyScript = m_Body.GetComponent<MonsterBodyScript> ();

		MonsterSound.PlayOneShot(HitSound);
		
		// Must run after MonsterAnimation is found above, since it sets walk clip speeds on it.
		InitMonsterData();
		systemMgr.MonsterRespawn(this.gameObject);

		if(m_MonsterGravitationType != MonsterGravitation.DONTMOVE) {
			// Column 0 is the first waypoint, and the row is 0, 1 or 2 at random. DONTMOVE
			// monsters keep MoveTargetPostion at Vector3.zero.
			MoveTargetPostion = respawnPoint.wayPositions[Random.Range(0,3),0];
		}
	}
	
	void FixedUpdate () {
		// Nothing runs once the player has no life left.
		if(systemMgr.PlayerLife < 1) {
			return;
		}

		// While the player's skill is active the monster loses its velocity every step and does
		// nothing else.
		if(systemMgr.IsPlayerSkill) {
			_IsUserSkill = false;
			gameObject.rigidbody.velocity = new Vector3(0,0,0);
			gameObject.rigidbody.maxAngularVelocity = 0;
			return;
		}

		if(!_IsUserSkill) {
			_IsUserSkill = true;
			AnimationPlayer(m_MonsterState);
		}

		// For example, after a sync at 2.1, the first step past 3.1 zeroes velocity again and
		// restarts the interval.
		if(phsicsSyncTime + _phsicsSyncTime < Time.time) {
			_phsicsSyncTime = Time.time;
			gameObject.rigidbody.velocity = new Vector3(0,0,0);
			gameObject.rigidbody.maxAngularVelocity = 0;
		}
		
		if(_IsDead) {
			if(!systemMgr.IsPlayerSkill) {
				_IsDead = false;
				dieTime = Time.time;
				m_MonsterState = MonsterState.DEAD;
				rigidbody.useGravity = false;
				m_Head.active = false;
				m_Body.active = false;
				AnimationPlayer(m_MonsterState);
			}
		}
		//몬스터는 항상  플레이어를 향해 바라본다!
		if(Player)
		{
			Vector3 targetPostion;
			
			//맨 마지막 경로 포인트면 플레이어의 위치로 총을 향하게 한다.
			if(wayCount >= 4)
			{
				// NORMAL gravitation sets y to 0 on both points, so the turn stays horizontal.
				// Other types aim straight at the player, height included.
				if(m_MonsterGravitationType==MonsterGravitation.NORMAL)
				{
					targetPostion.x = Player.transform.position.x;
					targetPostion.y = 0;	
					targetPostion.z = Player.transform.position.z;
				}
				else
				{
					targetPostion = Player.transform.position;
				}
			}
			else
			{
				// Before the last waypoint, non-ground types use their own y, so they never pitch
				// toward a waypoint.
				if(m_MonsterGravitationType==MonsterGravitation.NORMAL)
				{
					targetPostion.x = MoveTargetPostion.x;
					targetPostion.y = 0;	
					targetPostion.z = MoveTargetPostion.z;
				}
				else
				{
					targetPostion.x = MoveTargetPostion.x;
					targetPostion.y = transform.position.y;	
					targetPostion.z = MoveTargetPostion.z;
				}
			}
			
			Vector3 nowPostion;
			
			if(m_MonsterGravitationType==MonsterGravitation.NORMAL)
			{
				nowPostion.x = transform.position.x;
				nowPostion.y = 0;	
				nowPostion.z = transform.position.z;
			}
			else
			{
				nowPostion = transform.position;
			}
			
			// Slerp covers a fraction deltaTime * m_Speed of the turn each step, e.g. 0.02 * 4 =
			// 0.08, so faster monsters also turn faster.
			Quaternion rotation = Quaternion.LookRotation(targetPostion - nowPostion);
	
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * (m_Speed));
		}
		
		if(m_MonsterState != MonsterState.DEAD)
		{
			// Reaching MaxIncomingDistance switches to HIT, where MonsterAction damages the player
			// every attackSpeed seconds.
			if(transform.position.z <= MaxIncomingDistance)
			{
				if(m_MonsterState != MonsterState.HIT)
				{
					m_MonsterState = MonsterState.HIT;
					MonsterAnimation.SetAnimation(MonsterState.IDLE);
					attackTime = Time.time;
					// An exploding monster hurts the player once, then passes its whole remaining
					// life as non-head damage; life 7 drops to 0, so it dies at once.
					if(m_MonsterAttackType == MonsterAttackType.EXPLOSING)
					{
						systemMgr.AttactedbyPlayer(m_Damege);
						Hit("Explosing",m_Life);
					}
				}
			}
		}
		
		MonsterAction();
		
		// dieCount seconds after death the drop is rolled once. Random.Range(1,8) returns 1 to 7,
		// so an item appears with a 1 in 7 chance.
		if(dieTime + dieCount < Time.time && m_MonsterState == MonsterState.DEAD) {
			if(!IsDestroy)
			{
				if(Random.Range(1,8)==1){
					Instantiate(BulletItem,transform.position,Quaternion.identity);
				}
				IsDestroy = true;
				destroyCount = Time.time;
			}
		}
		
		if(IsDestroy)
		{
			// The object is destroyed destroyTime seconds after the roll.
			if(destroyTime + destroyCount < Time.time)
			{
				Destroy(gameObject);
			}
		}
		 
		//급 보정
		if(transform.position.z < MaxIncomingDistance - 1f)
		{
			transform.position = new Vector3(transform.position.x,transform.position.y,MaxIncomingDistance - 1f);
		}
	}
	
	/// <summary>
	/// A "Head" hit counts double, any other name counts once, and hits on a monster with no life
	/// left are ignored. For example, Damege 3 on the head takes 6 life and adds 6 to the bash
	/// gauge. At 0 or below the monster becomes DEAD, the manager is told, and head and body are
	/// hidden.
	/// </summary>
	public void Hit(string name, int Damege)
	{
		if(name == "Head")
		{
			if(m_Life > 0)
			{
				m_Life -= Damege*2;
				_BossBashGuage += Damege*2;
				m_MonsterState = MonsterState.SHOT;
				shotTime = Time.time;
				
				if(m_Life <= 0) {
					dieTime = Time.time;
					m_MonsterState = MonsterState.DEAD;		
					systemMgr.ReflashMonsterState(this.transform);
					m_Head.active = false;
					m_Body.active = false;
				}

				// During the player's skill no animation plays; a killing head shot sets _IsDead
				// so FixedUpdate plays the death once the skill ends.
				if(!systemMgr.IsPlayerSkill) {
				if(m_MonsterState != MonsterState.DEAD)
					MonsterAnimation.HeadShotAnimation();
				else
					AnimationPlayer(m_MonsterState);
				}
				else {
					if(m_Life <= 0) {
						_IsDead = true;
					}
				}
				
				// A boss whose gauge passes its threshold is sent back to column 0 of row 1 and
				// pushed to at least 0.5 beyond MaxIncomingDistance, outside HIT range. The gauge
				// then restarts at 0.
				if(m_MonsterType == MonsterType.BOSS && _BossBashGuage > m_BossBashGuage)
				{
					wayCount = 1;
					MoveTargetPostion = respawnPoint.wayPositions[1,wayCount - 1];
					
					if(transform.position.z < MaxIncomingDistance + 0.5f)
					{
						transform.position = new Vector3(transform.position.x,transform.position.y,
						MaxIncomingDistance + 0.5f);
					}
					_BossBashGuage = 0;
				}
				
				SoundPlay(m_MonsterState);
			}
		}
		else
		{
			if(m_Life > 0)
			{
				m_Life -= Damege;
				_BossBashGuage += Damege;
				m_MonsterState = MonsterState.SHOT;
				shotTime = Time.time;
				
				if(m_Life <= 0) {
					dieTime = Time.time;
					m_MonsterState = MonsterState.DEAD;	
					systemMgr.ReflashMonsterState(this.transform);
					m_Head.active = false;
					m_Body.active = false;
				}
				// Unlike head shots, body hits play the state's animation even during the player's
				// skill.
				AnimationPlayer(m_MonsterState);
				
				if(m_MonsterType == MonsterType.BOSS && _BossBashGuage > m_BossBashGuage)
				{
					wayCount = 1;
					MoveTargetPostion = respawnPoint.wayPositions[1,wayCount - 1];
					
					if(transform.position.z < MaxIncomingDistance + 0.5f)
					{
						transform.position = new Vector3(transform.position.x,transform.position.y,
						MaxIncomingDistance + 0.5f);
					}
					_BossBashGuage = 0;
				}				
				SoundPlay(m_MonsterState);
			}
		}
	}
	
	/// <summary>
	/// Clearing constraints to None first makes the OR below replace any earlier constraints
	/// instead of adding to them.
	/// </summary>
	public void GravitationType(MonsterGravitation type)
	{
		switch(type)
		{
			// Ground monsters keep gravity, but Y position and all rotation axes are locked;
			// rotation is set only through transform.rotation.
			case MonsterGravitation.NORMAL:
			{
				gameObject.rigidbody.useGravity = true;
				
				gameObject.rigidbody.constraints = RigidbodyConstraints.None;
				gameObject.rigidbody.constraints = gameObject.rigidbody.constraints | RigidbodyConstraints.FreezePositionY
				| RigidbodyConstraints.FreezeRotationX 
				| RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
				break;
			}
			// Flyers are lifted to y = 5 and every position and rotation axis is locked, so only
			// direct transform writes move them.
			case MonsterGravitation.FLY:
			{
				gameObject.rigidbody.useGravity = false;
				transform.position = new Vector3(transform.position.x,5,transform.position.z);
				
				gameObject.rigidbody.constraints = RigidbodyConstraints.None;
				gameObject.rigidbody.constraints = gameObject.rigidbody.constraints | RigidbodyConstraints.FreezePositionX
				| RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX 
				| RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ
				| RigidbodyConstraints.FreezePositionY;
				break;
			}
			// Same locks as FLY, but the current height is kept.
			case MonsterGravitation.DONTMOVE:
			{
				gameObject.rigidbody.useGravity = false;
				gameObject.rigidbody.constraints = RigidbodyConstraints.None;
				gameObject.rigidbody.constraints = gameObject.rigidbody.constraints | RigidbodyConstraints.FreezePositionX
				| RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX 
				| RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ
				| RigidbodyConstraints.FreezePositionY;
				break;
			}
		}
	}
	
	/// <summary>
	/// Walks forward along the facing that FixedUpdate steers, at m_Speed units per second. Within
	/// 1 unit of the target it raises wayCount (capped at 4) and takes the next target from that
	/// column: a random row for ordinary monsters, row 1 for a boss.
	/// </summary>
	public void Move(float speed)
	{
		if(!canMove) {
			return;
		}

		if(wayCount > 4)
		{
			return;
		}
		
		transform.position += transform.forward*m_Speed*Time.deltaTime;
		
		if(Vector3.Distance(transform.position,MoveTargetPostion) < 1f)
		{
			if(wayCount < 4)
			{
				wayCount++;
			}
			
			if(m_MonsterType != MonsterType.BOSS)
			{
				MoveTargetPostion = respawnPoint.wayPositions[Random.Range(0,3),wayCount - 1];
			}
			else
			{
				MoveTargetPostion = respawnPoint.wayPositions[1,wayCount - 1];
			}
		}	
	}
	
	/// <summary>
	/// Wanders: on reaching a target it picks a random row and column from 0 to 2, and never
	/// changes wayCount.
	/// </summary>
	public void RangeMove(float speed)
	{
		transform.position += transform.forward*m_Speed*Time.deltaTime;
		
		if(Vector3.Distance(transform.position,MoveTargetPostion) < 1f)
		{

				MoveTargetPostion = respawnPoint.wayPositions[Random.Range(0,3),Random.Range(0,3)];
		}	
	}

	/// <summary>
	/// Same waypoint walk as Move, but it ignores canMove. The distance test copies the monster's
	/// own y onto the target, so a height gap such as a flyer's y = 5 doesn't stop it from
	/// arriving.
	/// </summary>
	public void ExplosionMove(float speed)
	{
		if(wayCount > 4)
		{
			return;
		}
		
		transform.position += transform.forward*m_Speed*Time.deltaTime;
		
		Vector3 tempCompare = MoveTargetPostion;
		tempCompare.y = transform.position.y;
		if(Vector3.Distance(transform.position,tempCompare) < 1f)
		{
			if(wayCount < 4)
			{
				wayCount++;
			}
			
			if(m_MonsterType != MonsterType.BOSS)
			{
				MoveTargetPostion = respawnPoint.wayPositions[Random.Range(0,3),wayCount - 1];
			}
			else
			{
				MoveTargetPostion = respawnPoint.wayPositions[1,wayCount - 1];
			}
		}	
	}
	
	/// <summary>
	/// Forwards five states to the animation script; IDLE plays nothing here.
	/// </summary>
	public void AnimationPlayer(MonsterState state)
	{
		switch(state)
		{
			case MonsterState.NORMAL:
			{
				MonsterAnimation.SetAnimation(MonsterState.NORMAL);
				break;
			}
			case MonsterState.SHOT:
			{
				MonsterAnimation.SetAnimation(MonsterState.SHOT);
				break;
			}
			case MonsterState.HIT:
			{
				MonsterAnimation.SetAnimation(MonsterState.HIT);
				break;
			}
			case MonsterState.DEAD:
			{
				MonsterAnimation.SetAnimation(MonsterState.DEAD);
				break;
			}
			case MonsterState.ACTION:
			{
				MonsterAnimation.SetAnimation(MonsterState.ACTION);
				break;
			}			
		}
	}
	
	public void MonsterAction()
	{
		switch(m_MonsterAIType)
		{
			case MonsterAIType.RANGE:
			{
				// A ranged boss wanders while shooting; other ranged monsters stand still. Every
				// actionDeley seconds, a bullet spawns with a 1 in 2 chance, one unit ahead in z
				// and 5 units (boss) or 1 unit up.
				if(m_MonsterType == MonsterType.BOSS) {
					RangeMove(m_Speed);
					if(actionTime + actionDeley < Time.time)
					{
						actionTime = Time.time;
						if(Random.Range(1,3) == 1) {
							Vector3 bulletPosition = transform.position;
							bulletPosition.z = transform.position.z + 1;
							bulletPosition.y = transform.position.y + 5;
							Instantiate(MonsterBullet1,bulletPosition,Quaternion.identity);
						}
					}
				} else {
					if(actionTime + actionDeley < Time.time)
					{
						actionTime = Time.time;
						if(Random.Range(1,3) == 1) {
							Vector3 bulletPosition = transform.position;
							bulletPosition.z = transform.position.z + 1;
							bulletPosition.y = transform.position.y + 1;
							Instantiate(MonsterBullet1,bulletPosition,Quaternion.identity);
						}
					}
				}
				break;
			}
			case MonsterAIType.BOSS:
			{
				//Boss State 변경부분
				if(actionTime + actionDeley < Time.time)
				{
					actionTime = Time.time;
					if(Random.Range(1,3) == 1)
					{
						if(Random.Range(1,3) == 1) {
							m_Speed = 10f;
							_BossBashGuage = 0;
						} else {
							m_Speed = 4f;
						}
					}
				}
				
				// A boss walks only in NORMAL, so each hit halts it for the SHOT time.
				if(m_MonsterGravitationType == MonsterGravitation.NORMAL)
				{
					if(m_MonsterState == MonsterState.NORMAL)
					{
						
						Move(m_Speed);
					}	
				}
				else
				{
					if(m_MonsterState == MonsterState.NORMAL)
					{
						
						ExplosionMove(m_Speed);
					}	
				}
				break;
			}
			default:
			{
				// Other AI types keep walking while SHOT.
				if(m_MonsterGravitationType == MonsterGravitation.NORMAL)
				{
					if(m_MonsterState == MonsterState.NORMAL || m_MonsterState == MonsterState.SHOT)
					{
						
						Move(m_Speed);
					}	
				}
				else
				{
					if(m_MonsterState == MonsterState.NORMAL || m_MonsterState == MonsterState.SHOT)
					{
						
						ExplosionMove(m_Speed);
					}	
				}
				
				break;
			}
		}

		if(m_MonsterState == MonsterState.HIT)
		{
			if(attackTime + attackSpeed < Time.time)
			{
				systemMgr.AttactedbyPlayer(m_Damege);
				attackTime = Time.time;
				
				AnimationPlayer(m_MonsterState);
			}
			
			// Being pushed back past MaxIncomingDistance ends the attack and returns the monster
			// to NORMAL.
			if(transform.position.z > MaxIncomingDistance)
			{
				m_MonsterState = MonsterState.NORMAL;
				AnimationPlayer(m_MonsterState);
			}
		}
		
		if(m_MonsterState == MonsterState.SHOT)
		{
			// For example, a monster hit at 10.0 returns to NORMAL on the first step after 10.5.
			if(shotTime + shotCount < Time.time)
			{
				m_MonsterState = MonsterState.NORMAL;
				MonsterAnimation.SetAnimation(MonsterState.NORMAL);
			}
		}
	}
	
	public void InitMonsterData()
	{
		SetMonsterType(m_MonsterType);
		GravitationType(m_MonsterGravitationType);
		// Walk clips run at a third of m_Speed, so m_Speed 3 gives normal rate and 6 gives double.
		MonsterAnimation.animation["walk"].speed = m_Speed/3;
		MonsterAnimation.animation["walk2"].speed = m_Speed/3;
		MonsterAnimation.animation["walk3"].speed = m_Speed/3;
	}
	
	/// <summary>
	/// Only DEAD has a sound, and only when a clip is assigned.
	/// </summary>
	public void SoundPlay(MonsterState state)
	{
		switch(state)
		{
			case MonsterState.NORMAL:
			{
				break;
			}
			case MonsterState.SHOT:
			{
				break;
			}
			case MonsterState.HIT:
			{
				break;
			}
			case MonsterState.DEAD:
			{
				if(DeadSound!=null){
					MonsterSound.PlayOneShot(DeadSound);
				}
				break;
			}
		}
	}
	/// <summary>
	/// The boss is stretched less in height (1.3) than in width and depth (1.5).
	/// </summary>
	public void SetMonsterType(MonsterType type)
	{
		switch(type)
		{
			case MonsterType.NORMAL:
			{
				transform.localScale = new Vector3(1f,1f,1f);
				break;
			}
			case MonsterType.ELITE:
			{
				transform.localScale = new Vector3(1.2f,1.2f,1.2f);
				break;
			}
			case MonsterType.BOSS:
			{
				transform.localScale = new Vector3(1.5f,1.3f,1.5f);
				break;	
			}
		}
	}
	
	public void MonsterBodyDeleteItem(Transform other) {
		m_BodyScript.DeleteTransformItem(other);
	}

	//애니매이션 바리에이션
	public void ModelCustom(string name, string number) {
		MonsterAnimation.ModelCustom (name, number);
	}
	//애니매이션 스피트 컨트롤
	public void SetAnimationSpeed(float speed)
	{
		MonsterAnimation.SetAnimationSpeed (speed);
	}
}
