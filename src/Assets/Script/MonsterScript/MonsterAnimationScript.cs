/*
 * Drives a monster's legacy Animation component from state changes and sets its skin. Awake rolls
 * one random variant each for walk, body-hurt, head-hurt and death motions from the Inspector
 * maxima, so a monster keeps those variants for its whole life, while the attack variant is rolled
 * anew on every HIT. SetAnimation and HeadShotAnimation play or blend clips chosen by these
 * variants, ModelCustom swaps mesh and material, and SetAnimationSpeed scales movement and hurt
 * clips. SetAnimation reads gameSystemMgr, so it needs Start to have run.
 */
using UnityEngine;

public class MonsterAnimationScript : MonoBehaviour {

	private MonsterStatusScript.MonsterState m_MonsterState;

	/// <summary>
	/// When false, Start plays no walk clip and SetAnimation ignores every state change.
	/// </summary>
	public bool AnimationMode = false;

	public int MonsterSkinRange_Min = 0;


	public int MonsterSkinRange_Max = 0;

	private int _MonsterAttackMotion_Max;
	/// <summary>
	/// Awake copies this unchanged, and each HIT picks a value from 1 to this maximum.
	/// </summary>
	public int MonsterAttackMotion_Max = 0;

	private int _MonsterBodyMotion_Max;
	public int MonsterBodyMotion_Max = 0;

	private int _MonsterHeadMotion_Max;
	public int MonsterHeadMotion_Max = 0;

	private int _MonsterDeadMotion_Max;
	public int MonsterDeadMotion_Max = 0;

	private int _MonsterWalkMotion_Max;
	public int MonsterWalkMotion_Max = 0;

	public SkinnedMeshRenderer MeshEye;
	public Mesh MonsterMesh;
	public Material MonsterMaterial;

	public Mesh Monster1_1Mesh;
	public Mesh Monster1_1MeshEye;
	public Material Monster1_1Material;
	public Material Monster1_2Material;
	public Material Monster1_3Material;
	
	public Mesh Monster2_1Mesh;
	public Mesh Monster2_1MeshEye;
	public Material Monster2_1Material;
	public Material Monster2_2Material;
	public Material Monster2_3Material;
	
	public Mesh Monster3_1Mesh;
	public Mesh Monster3_1MeshEye;
	public Material Monster3_1Material;
	public Material Monster3_2Material;
	public Material Monster3_3Material;

	public GameObject MonsterMeshObj;
	//MonsterSkinRange_Max와 MonsterAttackMotion_Max는 인스펙터에서 입력해준다.
	
	// Use this for initialization
	private float ShotAnimationDeley = 0.5f;
	void Awake () {
		_MonsterAttackMotion_Max = MonsterAttackMotion_Max;

		// The int Random.Range excludes its upper bound, hence the +1: a maximum of 3 yields 1, 2
		// or 3. A roll above 3, such as 4 from a maximum of 5, falls to the default clip in the
		// switches below.
		_MonsterBodyMotion_Max = Random.Range (1,MonsterBodyMotion_Max + 1);
		_MonsterHeadMotion_Max = Random.Range (1,MonsterHeadMotion_Max + 1);
		_MonsterDeadMotion_Max = Random.Range (1,MonsterDeadMotion_Max + 1);
		_MonsterWalkMotion_Max = Random.Range (1,MonsterWalkMotion_Max + 1);
		
		if(MonsterSkinRange_Max == 0)
			return;

	}
	GameSystemMgrScript gameSystemMgr;
	void Start () {
		// Requires a scene object named GameSystemMgr carrying GameSystemMgrScript, because Update
		// and SetAnimation read it on every call.
		gameSystemMgr = GameObject.Find("GameSystemMgr").GetComponent<GameSystemMgrScript>();
		// Loop keeps the walk clip repeating until another state replaces it.
		animation.wrapMode = WrapMode.Loop;
		if(AnimationMode == true)
		{
			switch(_MonsterWalkMotion_Max){
			case 1:
				animation.Play("walk");
				break;
			case 2:
				animation.Play("walk2");
				break;
			case 3:
				animation.Play("walk3");
				break;
			default:
				animation.Play("walk");
				break;
			}
		}

	}
	private bool IsShot;

	private float _ShotAnimationDeley;
	// Update is called once per frame
	void Update () {
		// Stops all clips every frame while the player skill flag is set. Nothing here restarts
		// them when the flag clears, so clips resume only on the next SetAnimation call.
		if(gameSystemMgr.IsPlayerSkill == true)
		{
			animation.Stop();
			return;
		}

	}

	public void SetAnimation(MonsterStatusScript.MonsterState state){

		if(AnimationMode == false)
			return;
		
		if(gameSystemMgr.IsPlayerSkill == true)
		{
			animation.Stop();
			return;
		}

		//setting data
		m_MonsterState = state;

		switch(state){
		case MonsterStatusScript.MonsterState.NORMAL:
			animation.wrapMode = WrapMode.Loop;
			switch(_MonsterWalkMotion_Max){
			case 1:
				animation.Play("walk");
				break;
			case 2:
				animation.Play("walk2");
				break;
			case 3:
				animation.Play("walk3");
				break;
			default:
				animation.Play("walk");
				break;
			}
		break;
		// SHOT blends a hurt clip over the current one and leaves wrapMode alone, so the walk
		// keeps playing underneath.
		case MonsterStatusScript.MonsterState.SHOT:
			IsShot = true;
			_ShotAnimationDeley = Time.time;
			switch(_MonsterBodyMotion_Max){
				case 1:
					animation.Blend("hurt_blend1");
					break;
				case 2:
					animation.Blend("hurt_blend2");
					break;
				case 3:
					animation.Blend("hurt_blend3");
					break;
				default:
					animation.Blend("hurt_blend1");
					break;
			}
			break;
		// HIT plays once with a freshly rolled attack. For example, _MonsterAttackMotion_Max 2
		// picks attack1 or attack2.
		case MonsterStatusScript.MonsterState.HIT:
			animation.wrapMode = WrapMode.Once;
			switch(Random.Range(1, _MonsterAttackMotion_Max + 1)){
				case 1:
					animation.Play("attack1");
					break;
				case 2:
					animation.Play("attack2");
					break;
				case 3:
					animation.Play("attack3");
					break;
				default:
					animation.Play("attack1");
					break;
			}
			break;
		// Death plays once, using the variant fixed at Awake.
		case MonsterStatusScript.MonsterState.DEAD:
			animation.wrapMode = WrapMode.Once;
			switch(_MonsterDeadMotion_Max){
				case 1:
					animation.Play("dead_middle1");
					break;
				case 2:
					animation.Play("dead_normal1");
					break;
				case 3:
					animation.Play("dead_normal2");
					break;
				default:
					animation.Play("dead_middle1");
					break;
			}
			break;
		case MonsterStatusScript.MonsterState.ACTION:
			animation.wrapMode = WrapMode.Once;
			animation.Play("enter_side");
			break;
		case MonsterStatusScript.MonsterState.IDLE:
			animation.wrapMode = WrapMode.Loop;
			animation.Play("idle");
			break;
			
		}
	}
	/// <summary>
	/// Blends a head-hurt clip the same way the SHOT case does, chosen by the head variant rolled
	/// in Awake. It checks neither AnimationMode nor the player skill flag.
	/// </summary>
	public void HeadShotAnimation()
	{
		IsShot = true;
		_ShotAnimationDeley = Time.time;
		switch(_MonsterHeadMotion_Max){
		case 1:
			animation.Blend("hurt_head_blend1");
			break;
		case 2:
			animation.Blend("hurt_head_blend2");
			break;
		case 3:
			animation.Blend("hurt_head_blend3");
			break;
		default:
			animation.Blend("hurt_head_blend1");
			break;
		}
	}

	//monster skin setting
	public void ModelCustom(string name, string number){
		// name picks the mesh set for body and eyes: S, H or W, with any other value falling back
		// to the S set. number picks the material, where "1" and "2" map to the first two and any
		// other string to the third. Assigning .material gives this renderer its own material
		// instance.
		switch(name){
			case "S":
			MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().sharedMesh = Monster1_1Mesh;
			MeshEye.sharedMesh = Monster1_1MeshEye;
			if(number == "1"){
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().material = Monster1_1Material;
			}
			else if(number == "2"){
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().material = Monster1_2Material;
			}
			else{
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().material = Monster1_3Material;
			}
			break;
			case "H":
			MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().sharedMesh = Monster2_1Mesh;
			MeshEye.sharedMesh = Monster2_1MeshEye;
			if(number == "1"){
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().material = Monster2_1Material;
			}
			else if(number == "2"){
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().material = Monster2_2Material;
			}
			else{
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().material = Monster2_3Material;
			}
			break;
			case "W":
			MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().sharedMesh = Monster3_1Mesh;
			MeshEye.sharedMesh = Monster3_1MeshEye;
			if(number == "1"){
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().material = Monster3_1Material;
			}
			else if(number == "2"){
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().material = Monster3_2Material;
			}
			else{
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().material = Monster3_3Material;
			}
			break;
			default:
			MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().sharedMesh = Monster1_1Mesh;
			MeshEye.sharedMesh = Monster1_1MeshEye;
			if(number == "1"){
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().material = Monster1_1Material;
			}
			else if(number == "2"){
				MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().material = Monster1_2Material;
			}
			else{
						MonsterMeshObj.GetComponent<SkinnedMeshRenderer>().material = Monster1_3Material;
					}
					break;
			}
	}
	
	//balance setting
	public void SetAnimationSpeed(float speed){
		
		// The balance speed is divided by 4, so a speed of 2 plays these clips at 0.5. Attack,
		// death and idle clips keep their current speeds.
		float value = speed/4;
		animation["walk"].speed = value;
		animation["walk2"].speed = value;
		animation["walk3"].speed = value;
		animation["hurt_blend1"].speed = value;
		animation["hurt_blend2"].speed = value;
		animation["hurt_blend3"].speed = value;
		animation["hurt_head_blend1"].speed = value;
		animation["hurt_head_blend2"].speed = value;
		animation["hurt_head_blend3"].speed = value;
	}
}
