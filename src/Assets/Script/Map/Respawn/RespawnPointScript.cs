/*
 * Spawns zombie prefabs for mission waves from queued entries and publishes each spawn's point
 * number, level and delay to a shared game system manager. Start reads the saved stage and either
 * loads that stage's mission data or sets a wave count of 65535 for stage 0. It then collects
 * monster names and loads the matching prefabs from Resources. LoadMissionLevel queues a wave's
 * entries and clears IsMonsterLoaded, after which Update calls InitMonsterPrefabs each frame to
 * create one instance per entry at a fixed distant point and switch the game to "Play". Respawn
 * and NextMonster instead place monsters directly at spawn points that LoadWaySystem reads once
 * from named scene objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Needs a scene object named "GameSystemMgr" carrying GameSystemMgrScript and an assigned
/// missionMgr, since Start dereferences both and Update relies on systemMgr from its first frame.
/// </summary>
public class RespawnPointScript : MonoBehaviour
{
	/// <summary>
	/// Shared manager that receives spawn point numbers, monster levels, delays and the game state;
	/// each spawn path writes to it.
	/// </summary>
	GameSystemMgrScript systemMgr;

	/// <summary>
	/// Prefab slots chosen by parsed model name. InitMonsterLinks overwrites the twelve plain slots
	/// from Resources, while the Shadow slots are only read in this class, so they keep whatever
	/// the inspector holds.
	/// </summary>
	public GameObject PeopleZombie;			public GameObject ShieldZombie;
	public GameObject BomberZombie;			public GameObject StalkerZombie;
	public GameObject JumpZombie;			public GameObject BigPeopleZombie;
	public GameObject SolderZombie;			public GameObject SpaceFatZombie;
	public GameObject FlyZombie;			public GameObject SpaceThinZombie;
	public GameObject SpaceLongZombie;		public GameObject SpaceMeatZombie;

	/// <summary>
	/// Shadow variants are picked only when Respawn or RespawnPrefab receive IsShadow true.
	/// NextMonster and InitMonsterPrefabs never pass it, so those two paths always spawn the plain
	/// prefabs.
	/// </summary>
	public GameObject ShadowPeopleZombie;		public GameObject ShadowShieldZombie;
	public GameObject ShadowBomberZombie;		public GameObject ShadowStalkerZombie;
	public GameObject ShadowJumpZombie;			public GameObject ShadowBigPeopleZombie;
	public GameObject ShadowSolderZombie;		public GameObject ShadowSpaceFatZombie;
	public GameObject ShadowFlyZombie;			public GameObject ShadowSpaceThinZombie;
	public GameObject ShadowSpaceLongZombie;	public GameObject ShadowSpaceMeatZombie;

	int MonsterUnlockCount = 0;
	/// <summary>
	/// Wait between NextMonster spawns. 1.5 s applies only to the first gap; each spawn then
	/// replaces it with the spawned entry's respawnTime. Example: entries with times 2 and 0.5 give
	/// gaps of 1.5 s, then 2 s, then 0.5 s.
	/// </summary>
	private float deley = 1.5f;
	/// <summary>
	/// Filled by LoadWaySystem from ranger_spawn_1..6, but Respawn only draws indices 0 to 2. The
	/// same holds for fighterSpawnPosition.
	/// </summary>
	public Vector3[] rangerSpawnPosition = new Vector3[6];
	public Vector3[] fighterSpawnPosition = new Vector3[6];
	/// <summary>
	/// Filled from fly_spawn_1..6; Respawn uses indices 0 to 2 of it for FlyZombie.
	/// </summary>
	public Vector3[] flySpawnPosition = new Vector3[6];
	public Vector3[] bossSpawnPosition = new Vector3[3];
	public Vector3[,] wayPositions = new Vector3[3,4];

	/// <summary>
	/// Starts true, so Update calls SetSpawnMonsterPosition each frame. LoadMissionLevel sets it
	/// false to begin preloading, and InitMonsterPrefabs sets it back to true once the wave queue
	/// is drained.
	/// </summary>
	public bool IsMonsterLoaded = true;
	/// <summary>
	/// Time.time of the last spawn. NextMonster and InitMonsterPrefabs share it, so the last
	/// preload's timestamp also starts the first NextMonster delay. Its initial 0 lets the first
	/// check pass as soon as Time.time exceeds the interval.
	/// </summary>
	private float RespawnTime;

	/// <summary>
	/// Distinct names from missionMgr. Because this is a set, a repeated name triggers only one
	/// prefab load in InitMonsterLinks.
	/// </summary>
	HashSet<string> respawnMonsterNames;
	/// <summary>
	/// Entries of the current wave that have not been taken yet; only LoadMissionLevel refills it.
	/// </summary>
	Queue<MissionDataMgrScript.RespawnMonsterData> respawnMonsterDataQueue;
	/// <summary>
	/// Entry currently being spawned. An empty monsterName makes NextMonster and InitMonsterPrefabs
	/// return at once.
	/// </summary>
	MissionDataMgrScript.RespawnMonsterData focusRespawnMonsterData = new MissionDataMgrScript.RespawnMonsterData();

	//리스폰 레인지.
	public float minRange_X;
	public float maxRange_X;
	public MissionDataMgrScript missionMgr;

	// animations
	public string[] respawnAnimationNames;
	
	/// <summary>
	/// Set on the first successful pass so LoadWaySystem's scene lookups happen once per instance.
	/// </summary>
	private bool IsMapLoaded = false;

	/// <summary>
	/// Order matters: respawnMonsterNames must be set before InitMonsterLinks, whose nonzero-stage
	/// branch iterates it.
	/// </summary>
	private void Start()
	{
		systemMgr = GameObject.Find("GameSystemMgr").GetComponent<GameSystemMgrScript>();

		if (EasySave.loadInt("NowStage") == 0)
		{
			// Stage 0 loads no mission data, yet GetMonsterNames is still called on missionMgr
			// below.
			systemMgr.MaxWaveCount = 65535;

		}
		else
		{
			// The stage number is passed as its decimal text, e.g. stage 3 becomes "3".
			missionMgr.LoadMissionData(EasySave.loadInt("NowStage").ToString());

			systemMgr.MaxWaveCount = missionMgr.GetMaxWaveCount();
		}
		respawnMonsterNames = missionMgr.GetMonsterNames();

		InitMonsterLinks();
	}

	private void Update()
	{

		// While a level load is in progress, neither preloading nor spawn positioning runs.
		if (!Application.isLoadingLevel)
		{
			if (IsMonsterLoaded == false)
			{
				// Called every frame while IsMonsterLoaded is false; InitMonsterPrefabs' own 0.1 s
				// check limits it to one prefab per interval.
				InitMonsterPrefabs();
			}
			else
			{
				systemMgr.SetSpawnMonsterPosition();
			}
		}

		// Runs only during an active wave with monsters left and lives remaining. LoadWaySystem's
		// guard means the scene lookup happens on the first such frame only.
		if ( systemMgr.WaveByMonsterCount > 0 && systemMgr.PlayerLife > 0 && systemMgr.IsWave == true)
		{
			LoadWaySystem();
		}
	}

	/// <summary>
	/// Spawns one monster straight at a spawn point and does nothing while totalSpawnCount is 16 or
	/// more. The name is parsed to a model, a position is drawn at random and
	/// beforeSpawnPointNumber is published. The chosen prefab is then instantiated after being
	/// renamed to the full entry name, so Unity's clone, named after its original plus "(Clone)",
	/// carries that name.
	/// </summary>
	public void Respawn(string name, bool IsShadow = false)
	{
		//일정 수 이상 소환되지 않도록.
		if (systemMgr.totalSpawnCount > 15) return;

		Vector3 position = transform.position;

		string spawnPosition = string.Empty;

		string model = string.Empty;

		MonsterNameParser(name, out model, out spawnPosition);

		// Integer Random.Range excludes its max, so spawnPointNumber and random are each 0, 1 or
		// 2, and Random.Range(1, 3) yields 1 or 2 for an even ranger/fighter choice. The published
		// number is drawn apart from the index used. Example: coin 1 and random 2 take
		// rangerSpawnPosition[2], while spawnPointNumber may be 0.
		int spawnPointNumber = Random.Range(0, 3);

		int random = Random.Range(0,3);

		if (Random.Range(1, 3) ==1)
		{
			position = rangerSpawnPosition[random];
		}
		else
		{
			position = fighterSpawnPosition[random];
		}

		// Several names share one prefab. "PeopleZombieRanger", "PeopleZombie", Slow, Normal, Fast
		// and any unmatched model all use PeopleZombie; the unmatched case includes the empty
		// model from a name without '_'.
		switch (model)
		{
			case "PeopleZombieRanger":
			case "PeopleZombie":
				if (IsShadow)
				{
					// Renaming the prefab object itself makes the clone's name start with the full
					// entry name. The prefab keeps that name until the next spawn renames it.
					ShadowPeopleZombie.name = name;
					// Written before Instantiate, so the value is already in place when
					// Instantiate creates the object.
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(ShadowPeopleZombie, position, transform.rotation);
				}
				else
				{
					PeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(PeopleZombie, position,
					transform.rotation);
				}
				break;
			case "BigPeopleZombie1":
			case "BigPeopleZombie2":
				if (IsShadow)
				{
					ShadowBigPeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(ShadowBigPeopleZombie, position, transform.rotation);
				}
				else
				{
					BigPeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(BigPeopleZombie, position,
					transform.rotation);
				}
				break;
			case "SolderZombie1":
			case "SolderZombie2":
				if (IsShadow)
				{
					ShadowSolderZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(ShadowSolderZombie, position, transform.rotation);
				}
				else
				{
					SolderZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(SolderZombie, position,
					transform.rotation);
				}
				break;
			case "SpaceFatZombie1":
			case "SpaceFatZombie2":
				if (IsShadow)
				{
					ShadowSpaceFatZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(ShadowSpaceFatZombie, position, transform.rotation);
				}
				else
				{
					SpaceFatZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(SpaceFatZombie, position,
					transform.rotation);
				}
				break;
			case "FlyZombie":
				// Flying monsters ignore the ranger/fighter pick and use
				// flySpawnPosition[spawnPointNumber]. The published number is offset by 6, so 0 to
				// 2 becomes 6 to 8, distinct from the 0 to 2 used for ground spawns.
				position = flySpawnPosition[spawnPointNumber];
				if (IsShadow)
				{
					ShadowFlyZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber +6;
					// Both fly variants take their rotation from the plain FlyZombie prefab rather
					// than from this object's transform.
					Instantiate(ShadowFlyZombie, position,
						FlyZombie.transform.rotation);
				}
				else
				{
					FlyZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber + 6;
					Instantiate(FlyZombie, position,
					FlyZombie.transform.rotation);
				}
				break;
			case "SpaceThinZombie1":
			case "SpaceThinZombie2":
				if (IsShadow)
				{
					ShadowSpaceThinZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(ShadowSpaceThinZombie, position, transform.rotation);
				}
				else
				{
					SpaceThinZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(SpaceThinZombie, position,
					transform.rotation);
				}
				break;
			case "SpaceLongZombie1":
			case "SpaceLongZombie2":
				if (IsShadow)
				{
					ShadowSpaceLongZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(ShadowSpaceLongZombie, position, transform.rotation);
				}
				else
				{
					SpaceLongZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(SpaceLongZombie, position,
					transform.rotation);
				}
				break;
			case "SpaceMeatZombie1":
			case "SpaceMeatZombie2":
				if (IsShadow)
				{
					ShadowSpaceMeatZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(ShadowSpaceMeatZombie, position, transform.rotation);
				}
				else
				{
					SpaceMeatZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(SpaceMeatZombie, position,
					transform.rotation);
				}
				break;
			case "ShieldZombie1":
			case "ShieldZombie2":
				if (IsShadow)
				{
					ShadowShieldZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(ShadowShieldZombie, position, transform.rotation);
				}
				else
				{
					ShieldZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(ShieldZombie, position,
					transform.rotation);
				}
				break;
			case "BomberZombie1":
			case "BomberZombie2":
				if (IsShadow)
				{
					ShadowBomberZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(ShadowBomberZombie, position, transform.rotation);
				}
				else
				{
					BomberZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(BomberZombie, position,
					transform.rotation);
				}
				break;
			case "JumpZombie1":
			case "JumpZombie2":
				if (IsShadow)
				{
					ShadowJumpZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(ShadowJumpZombie, position, transform.rotation);
				}
				else
				{
					JumpZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(JumpZombie, position,
					transform.rotation);
				}
				break;
			case "StalkerZombie1":
			case "StalkerZombie2":
				if (IsShadow)
				{
					ShadowStalkerZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(ShadowStalkerZombie, position, transform.rotation);
				}
				else
				{
					StalkerZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(StalkerZombie, position,
					transform.rotation);
				}
				break;
			case "PeopleZombieSlow":
				if (IsShadow)
				{
					ShadowPeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(ShadowPeopleZombie, position, transform.rotation);
				}
				else
				{
					PeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(PeopleZombie, position,
					transform.rotation);
				}
				break;
			case "PeopleZombieNormal":
				if (IsShadow)
				{
					ShadowPeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(ShadowPeopleZombie, position, transform.rotation);
				}
				else
				{
					PeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(PeopleZombie, position,
					transform.rotation);
				}
				break;
			case "PeopleZombieFast":
				if (IsShadow)
				{
					ShadowPeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(ShadowPeopleZombie, position, transform.rotation);
				}
				else
				{
					PeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(PeopleZombie, position,
					transform.rotation);
				}
				break;
			// Reached by any model not listed above, including the empty model.
			default:
				if (IsShadow)
				{
					ShadowPeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(ShadowPeopleZombie, position, transform.rotation);
				}
				else
				{
					PeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumber = spawnPointNumber;
					Instantiate(PeopleZombie, position,
					transform.rotation);
				}
				break;
		}
	}
	/// <summary>
	/// Uses the same model-to-prefab mapping as Respawn and the same cap of 15, but instantiates at
	/// the fixed point (0, 0, 10000) and publishes no single field. Instead it enqueues a number on
	/// beforeSpawnPointNumberQueue, one per instance created, in creation order. When the cap is
	/// hit it returns before enqueueing, so no number is queued without an instance.
	/// </summary>
	public void RespawnPrefab(string name, bool IsShadow = false)
	{
		//일정 수 이상 소환되지 않도록.
		if (systemMgr.totalSpawnCount > 15) return;

		Vector3 position = new Vector3(0, 0, 10000f);

		string spawnPosition = string.Empty;

		string model = string.Empty;

		MonsterNameParser(name, out model, out spawnPosition);

		// Range 0 to 5 here, covering all six slots, with no +6 offset for flying models.
		int spawnPointNumber = Random.Range(0, 6);

		switch (model)
		{
			case "PeopleZombieRanger":
			case "PeopleZombie":
				if (IsShadow)
				{
					ShadowPeopleZombie.name = name;
					// The enqueue precedes Instantiate, so the queue already holds this instance's
					// number when the instance is created.
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(ShadowPeopleZombie, position, transform.rotation);
				}
				else
				{
					PeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(PeopleZombie, position,
					transform.rotation);
				}
				break;
			case "BigPeopleZombie1":
			case "BigPeopleZombie2":
				if (IsShadow)
				{
					ShadowBigPeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(ShadowBigPeopleZombie, position, transform.rotation);
				}
				else
				{
					BigPeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(BigPeopleZombie, position,
					transform.rotation);
				}
				break;
			case "SolderZombie1":
			case "SolderZombie2":
				if (IsShadow)
				{
					ShadowSolderZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(ShadowSolderZombie, position, transform.rotation);
				}
				else
				{
					SolderZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(SolderZombie, position,
					transform.rotation);
				}
				break;
			case "SpaceFatZombie1":
			case "SpaceFatZombie2":
				if (IsShadow)
				{
					ShadowSpaceFatZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(ShadowSpaceFatZombie, position, transform.rotation);
				}
				else
				{
					SpaceFatZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(SpaceFatZombie, position,
					transform.rotation);
				}
				break;
			// FlyZombie gets the same 0 to 5 number as ground models on this path.
			case "FlyZombie":
				if (IsShadow)
				{
					ShadowFlyZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(ShadowFlyZombie, position,
						FlyZombie.transform.rotation);
				}
				else
				{
					FlyZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(FlyZombie, position,
					FlyZombie.transform.rotation);
				}
				break;
			case "SpaceThinZombie1":
			case "SpaceThinZombie2":
				if (IsShadow)
				{
					ShadowSpaceThinZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(ShadowSpaceThinZombie, position, transform.rotation);
				}
				else
				{
					SpaceThinZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(SpaceThinZombie, position,
					transform.rotation);
				}
				break;
			case "SpaceLongZombie1":
			case "SpaceLongZombie2":
				if (IsShadow)
				{
					ShadowSpaceLongZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(ShadowSpaceLongZombie, position, transform.rotation);
				}
				else
				{
					SpaceLongZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(SpaceLongZombie, position,
					transform.rotation);
				}
				break;
			case "SpaceMeatZombie1":
			case "SpaceMeatZombie2":
				if (IsShadow)
				{
					ShadowSpaceMeatZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(ShadowSpaceMeatZombie, position, transform.rotation);
				}
				else
				{
					SpaceMeatZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(SpaceMeatZombie, position,
					transform.rotation);
				}
				break;
			case "ShieldZombie1":
			case "ShieldZombie2":
				if (IsShadow)
				{
					ShadowShieldZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(ShadowShieldZombie, position, transform.rotation);
				}
				else
				{
					ShieldZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(ShieldZombie, position,
					transform.rotation);
				}
				break;
			case "BomberZombie1":
			case "BomberZombie2":
				if (IsShadow)
				{
					ShadowBomberZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(ShadowBomberZombie, position, transform.rotation);
				}
				else
				{
					BomberZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(BomberZombie, position,
					transform.rotation);
				}
				break;
			case "JumpZombie1":
			case "JumpZombie2":
				if (IsShadow)
				{
					ShadowJumpZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(ShadowJumpZombie, position, transform.rotation);
				}
				else
				{
					JumpZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(JumpZombie, position,
					transform.rotation);
				}
				break;
			case "StalkerZombie1":
			case "StalkerZombie2":
				if (IsShadow)
				{
					ShadowStalkerZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(ShadowStalkerZombie, position, transform.rotation);
				}
				else
				{
					StalkerZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(StalkerZombie, position,
					transform.rotation);
				}
				break;
			case "PeopleZombieSlow":
				if (IsShadow)
				{
					ShadowPeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(ShadowPeopleZombie, position, transform.rotation);
				}
				else
				{
					PeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(PeopleZombie, position,
					transform.rotation);
				}
				break;
			case "PeopleZombieNormal":
				if (IsShadow)
				{
					ShadowPeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(ShadowPeopleZombie, position, transform.rotation);
				}
				else
				{
					PeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(PeopleZombie, position,
					transform.rotation);
				}
				break;
			case "PeopleZombieFast":
				if (IsShadow)
				{
					ShadowPeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(ShadowPeopleZombie, position, transform.rotation);
				}
				else
				{
					PeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(PeopleZombie, position,
					transform.rotation);
				}
				break;
			default:
				if (IsShadow)
				{
					ShadowPeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(ShadowPeopleZombie, position, transform.rotation);
				}
				else
				{
					PeopleZombie.name = name;
					systemMgr.beforeSpawnPointNumberQueue.Enqueue(spawnPointNumber);
					Instantiate(PeopleZombie, position,
					transform.rotation);
				}
				break;
		}
	}

	/// <summary>
	/// Returns the wave's entry count, including the entry moved into focus; e.g. 5 entries return
	/// 5 and leave 4 queued. The wave needs at least one entry, since Queue.Dequeue throws
	/// InvalidOperationException on an empty queue.
	/// </summary>
	public int LoadMissionLevel(int level)
	{
		int returnValue = 0;

		respawnMonsterDataQueue = missionMgr.GetWaveData(level);
		returnValue = respawnMonsterDataQueue.Count;

		focusRespawnMonsterData = respawnMonsterDataQueue.Dequeue();

		// Makes Update start calling InitMonsterPrefabs from the next frame on.
		IsMonsterLoaded = false;

		return returnValue;
	}

	/// <summary>
	/// Spawns the focused entry once its delay has passed. It then records the entry's level, the
	/// current time and the entry's own respawnTime as the gap before the next spawn.
	/// </summary>
	public void NextMonster()
	{
		if (focusRespawnMonsterData.monsterName == string.Empty)
		{
			return;
		}

		// Strict comparison: with RespawnTime 10 and deley 1.5, the spawn happens on the first
		// frame where Time.time exceeds 11.5.
		if (RespawnTime + deley < Time.time)
		{
			Respawn(focusRespawnMonsterData.monsterName);

			// beforeMonsterLevel is written after Respawn has instantiated, whereas
			// beforeSpawnPointNumber is written before.
			systemMgr.beforeMonsterLevel = focusRespawnMonsterData.monsterLevel;

			RespawnTime = Time.time;
			deley = focusRespawnMonsterData.respawnTime;

			//일정 수이상.
			if (systemMgr.totalSpawnCount > 15) return;

			// Reached only while totalSpawnCount is 15 or less; otherwise the focus is not
			// advanced and the same entry is attempted again on a later call. When the queue is
			// empty, the focus stays on the last entry.
			if (respawnMonsterDataQueue.Count != 0)
			{
				focusRespawnMonsterData = respawnMonsterDataQueue.Dequeue();
			}
		}
	}
	/// <summary>
	/// Preloads the wave one entry per pass, at most one pass per 0.1 s. Example: 4 entries give 4
	/// instances over at least four passes, about 0.4 s, with four numbers and four delays queued
	/// before the state turns to "Play".
	/// </summary>
	public void InitMonsterPrefabs()
	{
		if (focusRespawnMonsterData.monsterName == string.Empty)
		{
			return;
		}

		if (RespawnTime + 0.1f< Time.time)
		{
				RespawnPrefab(focusRespawnMonsterData.monsterName);

				systemMgr.beforeMonsterLevel = focusRespawnMonsterData.monsterLevel;

				RespawnTime = Time.time;

				// The entry's respawnTime is queued for the manager rather than used here; this
				// method's own pacing stays fixed at 0.1 s.
				systemMgr.beforeSpawnDeleyQueue.Enqueue(focusRespawnMonsterData.respawnTime);

				//일정 수이상.
				if (systemMgr.totalSpawnCount > 15) return;

				// At the cap the method has already returned, so the end-of-preload step waits.
				// When no entries remain, IsMonsterLoaded becomes true, which switches Update to
				// SetSpawnMonsterPosition, and the game state, weapon and fog are then set.
				if (respawnMonsterDataQueue.Count != 0)
				{
					focusRespawnMonsterData = respawnMonsterDataQueue.Dequeue();
				}
				else
				{
					IsMonsterLoaded = true;

					systemMgr.GameState = "Play";

					// The flag is passed to EnableWeapon and SetFog after it has become true, so
					// both receive true.
					systemMgr.ChangeWeapon(systemMgr.useGunNumber);
					systemMgr.gunObjMgrScript.EnableWeapon(IsMonsterLoaded);
					systemMgr.SetFog(IsMonsterLoaded, "left");
				}
		}
	}



	/// <summary>
	/// Reads 21 positions once: six each for fighter, ranger and fly, plus three boss points. Names
	/// are numbered from 1, so index 0 reads "fighter_spawn_1". Every named object must exist,
	/// because GameObject.Find returns null for a missing name and reading .transform then throws.
	/// </summary>
	public void LoadWaySystem()
	{
		if (!IsMapLoaded && !Application.isLoadingLevel)
		{
			IsMapLoaded = true;
			for (int tempIndex = 0; tempIndex < 6; tempIndex++)
			{
				fighterSpawnPosition[tempIndex]
					= GameObject.Find("fighter_spawn_" + (tempIndex + 1).ToString()).
						transform.position;
			}

			for (int tempIndex = 0; tempIndex < 6; tempIndex++)
			{
				rangerSpawnPosition[tempIndex]
					= GameObject.Find("ranger_spawn_" + (tempIndex + 1).ToString()).
					transform.position;
			}

			for (int tempIndex = 0; tempIndex < 6; tempIndex++)
			{
				flySpawnPosition[tempIndex]
					= GameObject.Find("fly_spawn_" + (tempIndex + 1).ToString()).
					transform.position;
			}

			for (int tempIndex = 0; tempIndex < 3; tempIndex++)
			{
				bossSpawnPosition[tempIndex]
					= GameObject.Find("boss_spawn_" + (tempIndex + 1).ToString()).
					transform.position;
			}
		}
	}

	/// <summary>
	/// Sets model to the text before the first '_' and always sets spawnPosition to empty. Example:
	/// "JumpZombie2_3" gives "JumpZombie2". A name with no '_', or one starting with '_', gives an
	/// empty model, which every switch here sends to the PeopleZombie default; e.g. a bare
	/// "FlyZombie" spawns the PeopleZombie prefab.
	/// </summary>
	public void MonsterNameParser(string name,
		out string model, out string spawnPosition)
	{
		string tempMonsterName = string.Empty;

		int spaceCount = 0;

		string monsterSpawn = string.Empty;

		for (int index = 0; index < name.Length; index++)
		{
			if (name[index] == '_')
			{
				// Later underscores only increase spaceCount, so only the first split matters.
				if (spaceCount == 0)
				{
					monsterSpawn = tempMonsterName;
					tempMonsterName = string.Empty;
				}
				spaceCount += 1;
			}
			// Appended after the check, so the '_' itself starts the discarded remainder and is
			// never part of the model.
			tempMonsterName += name[index];
		}

		model = monsterSpawn;
		spawnPosition = string.Empty;
	}

	/// <summary>
	/// No bounds check: number must lie from 0 to respawnAnimationNames.Length - 1, otherwise
	/// IndexOutOfRangeException is thrown.
	/// </summary>
	public string GetRespawnAnimationName(int number)
	{
		return respawnAnimationNames[number];
	}
	//몬스터타입 값저장.
	static Dictionary<string, int> Ground_Monster1;
	static Dictionary<string, int> Ground_Monster2;
	static Dictionary<string, int> Ground_Monster3;

	static Dictionary<string, int> Ground_Monster4;
	static Dictionary<string, int> Ground_Monster5;

	/// <summary>
	/// Stage 0 loads all twelve plain prefabs. Other stages load only the models named by the
	/// mission, leaving every other slot as the inspector set it. Resources.Load returns null for a
	/// missing path and the "as GameObject" cast yields null for a non-GameObject asset, so a bad
	/// path leaves a null slot.
	/// </summary>
	public void InitMonsterLinks()
	{
		if (EasySave.loadInt("NowStage") == 0)
		{
			//몬스터 1~3 링크.
			BigPeopleZombie = Resources.Load("Prefabs/TestMonster/BigPeopleZombie") as GameObject;
			SolderZombie = Resources.Load("Prefabs/TestMonster/SolderZombie") as GameObject;
			SpaceFatZombie = Resources.Load("Prefabs/TestMonster/SpaceFatZombie") as GameObject;

			//몬스터 4 ~ 5.
			FlyZombie = Resources.Load("Prefabs/TestMonster/FlyZombie") as GameObject;
			SpaceThinZombie = Resources.Load("Prefabs/TestMonster/SpaceThinZombie") as GameObject;
			SpaceLongZombie = Resources.Load("Prefabs/TestMonster/SpaceLongZombie") as GameObject;
			SpaceMeatZombie = Resources.Load("Prefabs/TestMonster/SpaceMeatZombie") as GameObject;

			ShieldZombie = Resources.Load("Prefabs/TestMonster/ShieldZombie") as GameObject;
			BomberZombie = Resources.Load("Prefabs/TestMonster/BomberZombie") as GameObject;
			JumpZombie = Resources.Load("Prefabs/TestMonster/JumpZombie") as GameObject;
			StalkerZombie = Resources.Load("Prefabs/TestMonster/StalkerZombie") as GameObject;

			PeopleZombie = Resources.Load("Prefabs/TestMonster/PeopleZombie") as GameObject;
		}
		else
		{
			// The mapping mirrors the switch in Respawn and RespawnPrefab, so each name from
			// GetMonsterNames loads the same slot those methods will instantiate for it. Unmatched
			// names load PeopleZombie, which is also the spawn fallback.
			foreach(string value in respawnMonsterNames)
			{
				string model = string.Empty;
				string spawnPosition = string.Empty;

				MonsterNameParser(value, out model, out spawnPosition);

				switch (model)
				{

					case "PeopleZombieRanger":
					case "PeopleZombie":

						PeopleZombie = Resources.Load("Prefabs/TestMonster/PeopleZombie") as GameObject;
						break;
					case "BigPeopleZombie1":
					case "BigPeopleZombie2":
						BigPeopleZombie = Resources.Load("Prefabs/TestMonster/BigPeopleZombie") as GameObject;
						break;
					case "SolderZombie1":
					case "SolderZombie2":
						SolderZombie = Resources.Load("Prefabs/TestMonster/SolderZombie") as GameObject;
						break;
					case "SpaceFatZombie1":
					case "SpaceFatZombie2":
						SpaceFatZombie = Resources.Load("Prefabs/TestMonster/SpaceFatZombie") as GameObject;
						break;
					case "FlyZombie":
						FlyZombie = Resources.Load("Prefabs/TestMonster/FlyZombie") as GameObject;
						break;
					case "SpaceThinZombie1":
					case "SpaceThinZombie2":
						SpaceThinZombie = Resources.Load("Prefabs/TestMonster/SpaceThinZombie") as GameObject;
						break;
					case "SpaceLongZombie1":
					case "SpaceLongZombie2":
						SpaceLongZombie = Resources.Load("Prefabs/TestMonster/SpaceLongZombie") as GameObject;
						break;
					case "SpaceMeatZombie1":
					case "SpaceMeatZombie2":
						SpaceMeatZombie = Resources.Load("Prefabs/TestMonster/SpaceMeatZombie") as GameObject;
						break;
					case "ShieldZombie1":
					case "ShieldZombie2":
						ShieldZombie = Resources.Load("Prefabs/TestMonster/ShieldZombie") as GameObject;
						break;
					case "BomberZombie1":
					case "BomberZombie2":
						BomberZombie = Resources.Load("Prefabs/TestMonster/BomberZombie") as GameObject;
						break;
					case "JumpZombie1":
					case "JumpZombie2":
						JumpZombie = Resources.Load("Prefabs/TestMonster/JumpZombie") as GameObject;
						break;
					case "StalkerZombie1":
					case "StalkerZombie2":
						StalkerZombie = Resources.Load("Prefabs/TestMonster/StalkerZombie") as GameObject;
						break;
					case "PeopleZombieSlow":
						PeopleZombie = Resources.Load("Prefabs/TestMonster/PeopleZombie") as GameObject;
						break;
					case "PeopleZombieNormal":
						PeopleZombie = Resources.Load("Prefabs/TestMonster/PeopleZombie") as GameObject;
						break;
					case "PeopleZombieFast":
						PeopleZombie = Resources.Load("Prefabs/TestMonster/PeopleZombie") as GameObject;
						break;
					default:
						PeopleZombie = Resources.Load("Prefabs/TestMonster/PeopleZombie") as GameObject;
						break;
				}
			}
		}
	}
}
