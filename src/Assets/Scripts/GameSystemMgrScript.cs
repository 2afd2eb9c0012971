/*
 * Runs one stage of a wave-based shooter. It reads the saved stage, loadout, perk and item slots
 * from EasySave, scales gun and monster stats from them, turns raycast hits into monster damage,
 * and tracks player life, combo, bomb cooldown and slow-motion timers. SystemInit must run before
 * InitGuns, because gun damage and infinite ammo come from perk values that InitPerkItems sets.
 * Monsters enter through MonsterRespawn and leave through MonsterDead; both share MonsterList and
 * the per-wave counters, and MonsterDead starts a coroutine that either ends the stage or sets
 * IsWave false so FixedUpdate calls WaveStart again. FixedUpdate is the state loop: it shows the
 * failed or graded result screen after a fixed delay, saving medals and gold, and otherwise
 * expires the timed flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameSystemMgrScript : MonoBehaviour {
	/// <summary>
	/// Plain string state. This class writes "Pause", "GameOver", "MissionClear", "Clear" and
	/// "Waiting", and it checks for "Play" in OnApplicationPause and AttactedbyPlayer.
	/// </summary>
	public string GameState;
	
	/// <summary>
	/// Live monsters as ground_zom_mover, appended by MonsterRespawn and removed by MonsterDead.
	/// SetSpawnMonsterPosition reads it by index, so the order of entries matters.
	/// </summary>
	private ArrayList MonsterList;
	
	public Texture LoadingTexture;
	public Texture BackUIImageTexture;
	
	/// <summary>
	/// Three screen rectangles in the lower-right corner, built once in SystemInit from the screen
	/// size at that moment and handed out by GetUIRectList.
	/// </summary>
	private List<Rect> UIRectList;
	
	/// <summary>
	/// The first index is usePerkNumber and the second is the weapon slot useGunNumber. Both
	/// InitGuns overloads rebuild this array.
	/// </summary>
	public CGun[,] MyGuns = new CGun[1, 2];
	
	private ShakeCam ShakeCamScript;
	
	/// <summary>
	/// Seconds between WaitTimeForWave and the start of the next wave.
	/// </summary>
	private const int WaitCountForWave = 2;
	/// <summary>
	/// Seconds between the player's death and the failed screen.
	/// </summary>
	private const int GameOverCount = 3;
	
	private int BulletHoleCount;
	private int EffectCount;
	private AudioSource GunSound;
	
	/// <summary>
	/// Monster total for the current wave, copied from WaveByMonsterCount in InitWaveData.
	/// MonsterDead compares it with WaveByMonsterDeadCount to decide when the wave is over.
	/// </summary>
	private int BeforeWaveByMonsterCount;
	private int WaveByMonsterDeadCount;
	public int totalSpawnCount;
	public int MaxWaveCount;
	
	private int ReloadCount;
	public bool IsReload;
	
	private RenderMgrScript renderMgr;
	
	public bool IsPlayerSkill;
	public float playerSkillTime;
	private float playerSkillTimeCount;
	
	public int currentStageNumber;
	
	/// <summary>
	/// Seconds the mission-complete message stays up before the result screen, counted from
	/// _GameClearMessageDeley.
	/// </summary>
	private const float GameClearMessageDeley = 3.0f;
	private bool Isloaded = true;
	
	public int beforeSpawnPointNumber;
	public int beforeMonsterLevel = 1;
	/// <summary>
	/// Spawn points and the delays after them, consumed in pairs by SetSpawnMonsterPosition. Only
	/// the delay queue's count is checked there, so each delay needs a matching spawn point.
	/// </summary>
	public Queue<int> beforeSpawnPointNumberQueue;
	public Queue<float> beforeSpawnDeleyQueue;
	/// <summary>
	/// Index into MonsterList of the next monster to place. SetSpawnMonsterPosition advances it,
	/// and MonsterDead pulls it back for non-shadow deaths.
	/// </summary>
	private int currentMonsterSpawnCount;
	
	private float ReloadTime;
	private float WaitTimeForWave;
	private float GameOverTime;
	private float _GameClearMessageDeley;
	
	/// <summary>
	/// Time of the last accepted shot. A new shot is allowed once the current gun's m_GunShotDeley
	/// has passed since then.
	/// </summary>
	public float GunShotDeley;
	private bool IsGunShot;
	private bool IsZedTime;
	private float ZedCount;
	private bool IsCombo;
	private float ComboTime;
	
	private float PlayerExp;
	private GameDataMgrScript gameDataMgr;
	
	public GameObject GunTestImage;
	public GameObject ShakeCamera;
	public GameObject particle;
	public AudioClip HANDGUNFire;
	public AudioClip HANDGUNReload;
	public AudioClip ZedTimeSound;
	
	public AudioClip DesertEagleShotSound;
	public AudioClip M4A1ShotSound;
	public AudioClip M4A1ReloadSound;
	public AudioClip UZIShotSound;
	
	public int PlayerLife;
	private int MaxPlayerLife;
	
	public int useGunNumber;
	public int usePerkNumber;
	
	/// <summary>
	/// Static, so any script can read these. SystemInit resets both to 0 for each stage.
	/// </summary>
	public static int WaveLevel;
	public static int Score;
	public static string ScoreBoardData;
	
	/// <summary>
	/// Monsters still to spawn this wave. InitWaveData sets it, and MonsterRespawn lowers it for
	/// every monster that is not a shadow.
	/// </summary>
	public int WaveByMonsterCount;
	public int WaveByPlusCount;

	public bool IsBigWave;
	
	public bool IsWave;
	public bool IsGameOver;
	public bool IsMissionClear;
	public bool _IsGameOverBefore;
	public bool _IsMissionClearBefore;
	
	public bool IsReloadBtn;
	
	public PlayerDataScript playerData;
	public PlayerInterfaceScript playerInterface;
	public RespawnPointScript respawnPointScript;
	public GunObjMgrScript gunObjMgrScript;
	public MonsterDataMgr monsterDataMgr;
	
	public UISlider LifeBarScript;
	public UILabel BulletCountUIScript;
	public UILabel GunNameUIScipt;
	public UILabel ItemUIScript;
	public MissionDataMgrScript missionDataMgrScript;
	
	private SoundMgr soundMgr;
	
	public HitText hitText;
	public SystemText systemText;
	public SystemMessage systemMessage;
	public HitMessage hitMessage;
	
	public UISceneMgr uiSceneMgr;
	public ResultUIScene resultUIScene;
	
	public eff_base_hurt hurtEffectMgr;

	public Reload reloadScript;
	public FogController fogController;
	
	private ArrayList userDataList;
	
	/// <summary>
	/// Length of slow motion in Time.time seconds. Time.time runs at the scaled rate, so a value of
	/// 2 lasts about 4 real seconds at the 0.5 scale that ZedTime sets.
	/// </summary>
	public float ZedTimeScale;
	
	/// <summary>
	/// Seconds without a kill before the combo count resets to 0.
	/// </summary>
	public float EndComboTime;
	public int ComboCount;
	
	private GameObject mapLightObj;
	
	public GameObject Effect1;
	public GameObject Effect2;
	public GameObject Effect3;
	public GameObject Effect4;
	public GameObject Effect5;
	public GameObject Effect6;
	public GameObject Effect7;
	public GameObject Effect8;
	public GameObject Effect9;
	public GameObject Effect10;
	private eff_base EffectScript1;
	private eff_base EffectScript2;
	private eff_base EffectScript3;
	private eff_base EffectScript4;
	private eff_base EffectScript5;
	private eff_base EffectScript6;
	private eff_base EffectScript7;
	private eff_base EffectScript8;
	private eff_base EffectScript9;
	private eff_base EffectScript10;
	
	public GameObject ShotEffect1;
	public GameObject ShotEffect2;
	public GameObject ShotEffect3;
	public GameObject ShotEffect4;
	public GameObject ShotEffect5;
	public GameObject ShotEffect6;
	public GameObject ShotEffect7;
	public GameObject ShotEffect8;
	public GameObject ShotEffect9;
	public GameObject ShotEffect10;
	private eff_base ShotEffectScript1;
	private eff_base ShotEffectScript2;
	private eff_base ShotEffectScript3;
	private eff_base ShotEffectScript4;
	private eff_base ShotEffectScript5;
	private eff_base ShotEffectScript6;
	private eff_base ShotEffectScript7;
	private eff_base ShotEffectScript8;
	private eff_base ShotEffectScript9;
	private eff_base ShotEffectScript10;
	
	public Transform BomberParticle;
	
	/// <summary>
	/// Inputs for the result screen. Score_shot_total counts shots fired, Score_shot_count counts
	/// monster hits, Score_headshot counts headshots (shotgun hits count 2 in both), and
	/// Score_combo sums the combo count at every kill.
	/// </summary>
	private int Score_hp;
	private int Score_combo;
	private int Score_headshot;
	private int Score_shot_total;
	private int Score_shot_count;
	
	private ground_zom_mover autoplay_focus;
	
	public bool IsAutoPlay;
	
	//for monster spwan
	private float ingameRespawnTime;
	private float ingameRespawnTimeDeley;
	
	//for perk
	private int perk_att;
	private bool perk_bullet;
	private int perk_critical;
	private int perk_headshot;
	private int perk_hp;
	private int perk_money;
	private bool perk_reload;
	
	//for Lumos
	private int userItemCount;
	private bool isShowTutorial;
	
	//for Bomb
	public BombImage bombImage;
	/// <summary>
	/// Seconds after a bomb before the bomb button is enabled again.
	/// </summary>
	public float BombCoolTime;
	private float _BombCoolTime;
	private bool IsBomb;
	
	DeviceOrientation TempDeviceOrientation;

	
	//for FadeInout
	public FadeInOut FadeInOutBase;

	void Start()
	{
		TempDeviceOrientation = Input.deviceOrientation;
		// The scene must hold an object named FadeMG. FixedUpdate uses its FadeInOut when a stage
		// ends and PlusVision is not 1.
		FadeInOutBase = GameObject.Find ("FadeMG").GetComponent ("FadeInOut") as FadeInOut;
	}
	
	/// <summary>
	/// Runs whatever the pause flag is. Only a stage in the "Play" state is frozen with time scale
	/// 0 and switched to the pause UI; every other state returns unchanged.
	/// </summary>
	void OnApplicationPause(bool pause)
	{
		if(this.GameState != "Play")
			return;
		
		Time.timeScale = 0;
		this.GameState = "Pause";
		
		this.uiSceneMgr.SetUIScene("PauseUI");
	}
	
	public void SystemInit()
	{
		// Keeps the root object named All alive across scene loads. DeleteAllObject destroys it.
		GameObject.DontDestroyOnLoad(GameObject.Find("All"));
		
		// A MissionModeType of 0 reads the story-progress key, and any other value reads the
		// selected stage. The same flag later decides the coin rate and whether story progress
		// advances at mission clear.
		if(0 == EasySave.loadInt("MissionModeType"))
		{
			this.currentStageNumber = EasySave.loadInt("StoryStage");
		}
		else
		{
			this.currentStageNumber = EasySave.loadInt("NowStage");
		}
		
		
		// Experience is stored per perk, with the perk number as the key. ExpUp writes to the same
		// key.
		PlayerExp = PlayerPrefs.GetFloat(usePerkNumber.ToString());
		
		this.EffectScript1 = this.Effect1.GetComponent<eff_base>();
		this.EffectScript2 = this.Effect2.GetComponent<eff_base>();
		this.EffectScript3 = this.Effect3.GetComponent<eff_base>();
		this.EffectScript4 = this.Effect4.GetComponent<eff_base>();
		this.EffectScript5 = this.Effect5.GetComponent<eff_base>();
		this.EffectScript6 = this.Effect6.GetComponent<eff_base>();
		this.EffectScript7 = this.Effect7.GetComponent<eff_base>();
		this.EffectScript8 = this.Effect8.GetComponent<eff_base>();
		this.EffectScript9 = this.Effect9.GetComponent<eff_base>();
		this.EffectScript10 = this.Effect10.GetComponent<eff_base>();
		
		this.ShotEffectScript1 = this.ShotEffect1.GetComponent<eff_base>();
		this.ShotEffectScript2 = this.ShotEffect2.GetComponent<eff_base>();
		this.ShotEffectScript3 = this.ShotEffect3.GetComponent<eff_base>();
		this.ShotEffectScript4 = this.ShotEffect4.GetComponent<eff_base>();
		this.ShotEffectScript5 = this.ShotEffect5.GetComponent<eff_base>();
		this.ShotEffectScript6 = this.ShotEffect6.GetComponent<eff_base>();
		this.ShotEffectScript7 = this.ShotEffect7.GetComponent<eff_base>();
		this.ShotEffectScript8 = this.ShotEffect8.GetComponent<eff_base>();
		this.ShotEffectScript9 = this.ShotEffect9.GetComponent<eff_base>();
		this.ShotEffectScript10 = this.ShotEffect10.GetComponent<eff_base>();
		
		ShakeCamScript = ShakeCamera.GetComponent<ShakeCam>();
		
		this.GunSound = GetComponent<AudioSource>();
		this.soundMgr = GameObject.Find("Main Camera").GetComponent<SoundMgr>();
		
		this.MaxPlayerLife = this.PlayerLife;
		// Life equals its maximum at this point, so the bar starts full.
		this.LifeBarScript.sliderValue = this.PlayerLife/this.MaxPlayerLife;
		
		GameSystemMgrScript.Score = 0;
		GameSystemMgrScript.WaveLevel = 0;
		
		this.beforeSpawnPointNumberQueue = new Queue<int>();
		this.beforeSpawnDeleyQueue = new Queue<float>();
		
		this.UIRectList = new List<Rect>();
		// Each cell is one seventh of the width and one fifth of the height. The first sits in the
		// corner, the second above it and the third to its left. On a 1280x720 screen the first is
		// (1098, 576, 182, 144) and the second starts at y 432.
		this.UIRectList.Add(new Rect(Screen.width - Screen.width/7, Screen.height - Screen.height/5, Screen.width/7, Screen.height/5));
		this.UIRectList.Add(new Rect(Screen.width - Screen.width/7, Screen.height - Screen.height/5*2, Screen.width/7, Screen.height/5));
		this.UIRectList.Add(new Rect(Screen.width - Screen.width/7*2, Screen.height - Screen.height/5, Screen.width/7, Screen.height/5));
		
		// Seeds the wave total with WaveByPlusCount. InitWaveData overwrites it when the first
		// wave starts.
		this.BeforeWaveByMonsterCount = this.WaveByPlusCount;
		
		this.IsGameOver = false;
		this.IsMissionClear = false;
		this.IsPlayerSkill = false;
		
		this.MonsterList = new ArrayList();
		
		playerData = new PlayerDataScript();
		gameDataMgr = new GameDataMgrScript();
		
		userDataList = new ArrayList();
		
		// The first wave starts once Time.time passes this value plus WaitCountForWave, about 5
		// seconds after init.
		WaitTimeForWave = Time.time + 3.0f;

		uiSceneMgr.SetUIScene("PlayingUI");
		
		this.systemMessage.SetMessage("Stage", this.currentStageNumber);
		
		// perk init
		InitPerkItems();
		
		// fog init
		SetFog(true, "left");
		
		// item count init
		string itemSlot = EasySave.loadString("UseSlot_Item");
		// Shows the stock of the grenade in the item slot, or 0 when the slot is empty or holds
		// another item. The early return in the default case skips nothing, because this label is
		// the last step of SystemInit.
		if(itemSlot == "middle_slot_up_empty")
		{
			this.ItemUIScript.text = "0";
		}
		else
		{
			int itemCount = 0;
			switch (itemSlot)
			{
			case "Basic_Graned":
				itemCount = EasySave.loadInt("Basic_Graned_Num");
				break;
			case "Ultra_Graned":
				itemCount = EasySave.loadInt("Ultra_Graned_Num");
				break;
			default:
				this.ItemUIScript.text = "0";
				return;
			}
			
			this.ItemUIScript.text = itemCount.ToString();
		}
	}
	
	void Update()
	{
		// Turns the screen to follow the device between the two landscape sides.
		// TempDeviceOrientation only updates when a turn happens, so face-up or portrait readings
		// keep this check running every frame.
		if(TempDeviceOrientation != Input.deviceOrientation)
		{
			if(Input.deviceOrientation == DeviceOrientation.LandscapeLeft && Screen.orientation != ScreenOrientation.LandscapeLeft)
			{
				Screen.orientation = ScreenOrientation.LandscapeLeft;
				TempDeviceOrientation = Input.deviceOrientation;
			}
			else if(Input.deviceOrientation == DeviceOrientation.LandscapeRight && Screen.orientation != ScreenOrientation.LandscapeRight)
			{
				Screen.orientation = ScreenOrientation.LandscapeRight;
				TempDeviceOrientation = Input.deviceOrientation;
			}
		}

		// Weapon keys, reload handling and auto-play stop once the stage is lost or won.
		if(this.IsGameOver || this.IsMissionClear)
			return;
	
		if(Input.GetKeyDown("1"))
			this.ChangeWeapon(0);
		
		if(Input.GetKeyDown("2"))
			this.ChangeWeapon(1);
		
		if(Input.GetKeyDown(KeyCode.B))
			UseItem("Bomb");
		
		// Called every frame, so the desktop R and Q keys are read and a running reload can
		// finish.
		this.Reload();
		
		if(IsAutoPlay)
		{
			AutoHit();
		}
		
	}
	
	void FixedUpdate()
	{
		// show game Over ui
		if(this.IsGameOver)
		{
			if(EasySave.loadInt("PlusVision") != 1)
					FadeInOutBase.AdMob_Off();
				
			this.GameState = "GameOver";
			
			// Waits GameOverCount seconds after death: a death at 40 s shows the failed screen
			// just after 43 s. Clearing IsGameOver makes this block run only once.
			if(GameOverTime+GameOverCount < Time.time)
			{
				this.IsGameOver = false;
				this._IsGameOverBefore = true;
				DataSave();
				
				MonsterList.Clear();
				
				this.uiSceneMgr.SetUIScene("FailedUI");
				soundMgr.PlayHumanSound("human_missionfailed");
			}
			return;
		}
		// show mission clear ui
		else if(this.IsMissionClear)
		{
			if(EasySave.loadInt("PlusVision") != 1)
					FadeInOutBase.AdMob_Off();

			this.GameState = "MissionClear";
			this.systemMessage.SetMessage("MissionComplete", 0);
			soundMgr.PlayHumanSound("human_missioncomplete");
			// Grading runs once, GameClearMessageDeley seconds after WaitForClear stamped
			// _GameClearMessageDeley.
			if(GameClearMessageDeley+this._GameClearMessageDeley < Time.time)
			{
				this.IsMissionClear = false;
				this._IsMissionClearBefore = true;
				gunObjMgrScript.EnableWeapon(false);
				SetFog(false, "left");
				DataSave();
				
				MonsterList.Clear();
				
				bool isStory = false;
				if(EasySave.loadInt("MissionModeType") == 0)
				{
					// In story mode, clearing a stage unlocks the next one.
					EasySave.saveInt(currentStageNumber + 1, "StoryStage");
					
					isStory = true;
				}
				
				// Result points are the sum of life capped at 100, combo points, headshot percent
				// and accuracy percent. Example: life 100, Score_combo 20, and 10 headshots plus
				// 40 hits out of 50 shots give 100 + 20 + 20 + 80 = 220.
				Score_hp = PlayerLife;
				if(Score_hp > 100)
				{
					Score_hp = 100;
				}
				// A shot total of 0 gives 0 percent, which avoids dividing by zero. Shotgun hits
				// count twice, so these percentages can pass 100.
				int Score_headshot_per = Score_shot_total == 0 ? 0 : (int)(((float)Score_headshot / (float)Score_shot_total) * 100);
				int Score_accuracy = Score_shot_total == 0 ? 0 : (int)(((float)Score_shot_count / (float)Score_shot_total) * 100);
				int resultPoint = Score_hp + Score_combo + Score_headshot_per + Score_accuracy;
				int medal = 1;
				
				int userGold = EasySave.loadInt("Gold");
				int userMedal = EasySave.loadInt("Medal");
				
				int beforeMedal = 0;
				// Medal keys are zero-padded to three digits: stage 7 reads RANK_007, stage 42
				// reads RANK_042 and stage 123 reads RANK_123.
				if(currentStageNumber > 99)
				{
					beforeMedal = EasySave.loadInt("RANK_" + currentStageNumber.ToString());
				}
				else if(currentStageNumber > 9)
				{
					beforeMedal = EasySave.loadInt("RANK_0" + currentStageNumber.ToString());
				}
				else
				{
					beforeMedal = EasySave.loadInt("RANK_00" + currentStageNumber.ToString());
				}
				
				// Stages 1 to 5 use half the thresholds of later stages. The 220 points above earn
				// 5 medals on stage 3 but only 2 on stage 6.
				if(currentStageNumber <= 5)
				{
					if(resultPoint >= 160)
					{
						medal = 5;
					}
					else if(resultPoint >= 140)
					{
						medal = 4;
					}
					else if(resultPoint >= 120)
					{
						medal = 3;
					}
					else if(resultPoint >= 100)
					{
						medal = 2;
					}
					else
					{
						medal = 1;
					}
				}
				else
				{
					if(resultPoint >= 320)
					{
						medal = 5;
					}
					else if(resultPoint >= 280)
					{
						medal = 4;
					}
					else if(resultPoint >= 240)
					{
						medal = 3;
					}
					else if(resultPoint >= 200)
					{
						medal = 2;
					}
					else
					{
						medal = 1;
					}
				}
				
				
				this.uiSceneMgr.SetUIScene("ResultUI");
				
				this.resultUIScene.SetMissionNumber(currentStageNumber.ToString());
				this.resultUIScene.SetAccuracy(Score_accuracy.ToString());
				this.resultUIScene.SetHealthPoint(Score_hp.ToString());
				this.resultUIScene.SetHeadshot(Score_headshot_per.ToString());
				this.resultUIScene.SetComboPoint(Score_combo.ToString());
				this.resultUIScene.SetMedal(medal);
				
				// Coins are stage × medal × 5 in story mode and half that, rounded down,
				// otherwise. Stage 3 with 5 medals gives 75 or 37.
				if(isStory)
				{
					this.resultUIScene.SetCoin(currentStageNumber * medal * 5);
					userGold += currentStageNumber * medal * 5;
				}
				else
				{
					this.resultUIScene.SetCoin(currentStageNumber * medal * 5 / 2);
					userGold += currentStageNumber * medal * 5 / 2;
				}
				EasySave.saveInt(userGold, "Gold");
				
				// if record up
				if(beforeMedal < medal)
				{
					if(currentStageNumber > 99)
					{
						EasySave.saveInt(medal, "RANK_" + currentStageNumber.ToString());
					}
					else if(currentStageNumber > 9)
					{
						EasySave.saveInt(medal, "RANK_0" + currentStageNumber.ToString());
					}
					else
					{
						EasySave.saveInt(medal, "RANK_00" + currentStageNumber.ToString());
					}
					
					userMedal += (medal - beforeMedal);
					EasySave.saveInt(userMedal, "Medal");
				}
				
				// event log
				Lumos.Event("Use Item", userItemCount);
				Lumos.Event("Medal", medal);
			}
			return;
		}
			
		// While play continues, a finished wave (IsWave false) keeps calling WaveStart until its
		// delay passes.
		if(!this.IsWave)
		{
			this.WaveStart();
		}
		
		// Each timed flag ends when its start time plus its duration falls behind Time.time.
		// Ending slow motion also restores normal time scale.
		if(this.IsZedTime && (this.ZedCount+this.ZedTimeScale) < Time.time)
		{
			this.IsZedTime = false;
			this.ZedCount = 0;
			Time.timeScale = 1;
		}
		
		if(this.IsCombo && (this.ComboTime+this.EndComboTime) < Time.time)
		{
			this.IsCombo = false;
			this.ComboTime = 0;
			this.ComboCount = 0;
		}
		
		// playerSkillTime is the skill's length, counted from the moment Q was pressed in Reload.
		if(IsPlayerSkill && (this.playerSkillTime+this.playerSkillTimeCount) < Time.time)
		{
			this.IsPlayerSkill = false;
		}
		
		if(this.IsBomb && (this.BombCoolTime+this._BombCoolTime) < Time.time)
		{
			this.IsBomb = false;
			this.bombImage.EnableButton(true);
		}
	}
	
	/// <summary>
	/// Clears Isloaded on the first GUI pass after no level is loading. SetLoaded can set it again.
	/// </summary>
	void OnGUI()
	{
		if(Isloaded && !Application.isLoadingLevel)
		{
			Isloaded = false;
		}
	}
	
	/// <summary>
	/// Builds the two-slot loadout from the saved slot names and levels, looking up GunsDatas by
	/// "&lt;item&gt;_&lt;level&gt;"; an item at level 3 uses the key "&lt;item&gt;_3". The perk
	/// values must already be loaded by SystemInit.
	/// </summary>
	public void InitGuns()
	{
		MyGuns = new CGun[1, 2];
				
		if(EasySave.loadString("Slot01_Item") != "middle_slot_up_empty")
		{
			MyGuns[0, 0] = XMLLoadInGame.Instance().GunsDatas[EasySave.loadString("Slot01_Item")+"_"+EasySave.loadInt(EasySave.loadString("Slot01_Item")+"_LV")];
			// perk_att adds that percent of base damage, cut to an int: 50 damage with perk_att 20
			// becomes 60.
			MyGuns[0, 0].m_Damege += (int)((MyGuns[0, 0].m_Damege / 100f) * perk_att);
			MyGuns[0, 0].m_Infinity = perk_bullet;
		}
		
		if(EasySave.loadString("Slot02_Item") != "middle_slot_up_empty")
		{
			MyGuns[0, 1] = XMLLoadInGame.Instance().GunsDatas[EasySave.loadString("Slot02_Item")+"_"+EasySave.loadInt(EasySave.loadString("Slot02_Item")+"_LV")];
			MyGuns[0, 1].m_Damege += (int)((MyGuns[0, 1].m_Damege / 100f) * perk_att);
			MyGuns[0, 1].m_Infinity = perk_bullet;
		}
		
		// Selects the saved slot and refreshes the UI. ChangeWeapon returns early if a gun model
		// is not ready or the slot is empty.
		ChangeWeapon(useGunNumber);
		
		this.LumosUpdateFirst();
	}
	
	/// <summary>
	/// Loads every gun in datas into row 0 and adds a flat damage bonus chosen by gun name and
	/// stage tier. The tier is NowStage / 10 + 1, so stages 0–9 are tier 1, and stage 25 is tier 3,
	/// where a Shotgun gains 75. Tiers 3 and 4 share values, as do tier 5 and above.
	/// </summary>
	public void InitGuns(Dictionary<string, CGun> datas)
	{
		int temp = EasySave.loadInt("NowStage") / 10 + 1;
		int damegePlus1, damegePlus2, damegePlus3, damegePlus4;
		
		if(temp == 1)
		{
			damegePlus1 = 7;
			damegePlus2 = 20;
			damegePlus3 = 20;
			damegePlus4 = 40;
		}
		else if(temp == 2)
		{
			damegePlus1 = 17;
			damegePlus2 = 35;
			damegePlus3 = 32;
			damegePlus4 = 55;
		}
		else if(temp == 3)
		{
			damegePlus1 = 27;
			damegePlus2 = 75;
			damegePlus3 = 55;
			damegePlus4 = 95;
		}
		else if(temp == 4) 
		{
			damegePlus1 = 27;
			damegePlus2 = 75;
			damegePlus3 = 55;
			damegePlus4 = 95;
		}
		else if(temp == 5)
		{
			damegePlus1 = 34;
			damegePlus2 = 90;
			damegePlus3 = 75;
			damegePlus4 = 135;
		}
		else
		{
			damegePlus1 = 34;
			damegePlus2 = 90;
			damegePlus3 = 75;
			damegePlus4 = 135;
		}
		
		// One column per entry, in the dictionary's order. The UI lines below index with
		// usePerkNumber, so it must be 0 for this one-row array.
		MyGuns = new CGun[1, datas.Count];
		
		int i = 0;
		foreach(var GunData in datas)
		{
			CGun tempGData = GunData.Value;
			switch(GunData.Value.m_GunName)
			{
			case "HANDGUN":
				tempGData.m_Damege += damegePlus1;
				break;
				
			case "Shotgun":
				tempGData.m_Damege += damegePlus2;
				break;
				
			case "AUTOMATIC":
				tempGData.m_Damege += damegePlus3;
				break;
				
			case "Sniper":
				tempGData.m_Damege += damegePlus4;
				break;
				
				// Gun names not listed get the handgun bonus.
				default:
					tempGData.m_Damege += damegePlus1;
					break;
			}
			MyGuns[0, i] = tempGData;
			i++;
		}
		
		GunNameUIScipt.text = this.MyGuns[this.usePerkNumber, this.useGunNumber].m_GunName;
		BulletCountUIScript.text = this.MyGuns[this.usePerkNumber, this.useGunNumber].m_BulletCount.ToString()+"/"+this.MyGuns[this.usePerkNumber, this.useGunNumber].m_HaveBulletCount.ToString();
	}
	
	/// <summary>
	/// Resolves a raycast hit into damage. A hit on an object named Head or Body is matched to the
	/// monster owning that head or body transform; other objects are handled by tag. Nothing
	/// happens while reloading, or while IsGunShot is still true because Shoot rejected a shot on
	/// fire rate.
	/// </summary>
	public void ShootTarget(RaycastHit hit)
	{
		if(IsReload || IsGunShot)
			return;
		
		if(hit.collider.gameObject.name == "Head")
		{
			IEnumerator itr = MonsterList.GetEnumerator();
			while(itr.MoveNext())
			{
				ground_zom_mover m = (ground_zom_mover)itr.Current;
				
				if(m == null)
				{
					
				}
				else if(m.zombie_data.head.transform == hit.collider.gameObject.transform)
				{
					// With a headshot perk, damage adds perk_headshot percent of base damage: 40
					// damage and a perk of 50 give 60, or 80 + 20 = 100 on a critical.
					if(perk_headshot != 0)
					{
						// The critical chance is (perk_critical / 10 + 1) in 10, since a random
						// 0–9 must not exceed perk_critical / 10. A perk of 0 gives 10% and a perk
						// of 30 gives 40%.
						int tempPerkCriticalVal = this.perk_critical / 10;
						int randomCriticalHitNumber = UnityEngine.Random.Range(0, 10);
						if(tempPerkCriticalVal >= randomCriticalHitNumber)	//perk critical count == largen than random count
						{
							//critical hit start
							m.Hit("Head", (int)((this.MyGuns[this.usePerkNumber, this.useGunNumber].m_Damege * 2) + (this.MyGuns[this.usePerkNumber, this.useGunNumber].m_Damege / 100f * perk_headshot)), MyGuns[usePerkNumber, useGunNumber].m_GunType);
							hitMessage.SetMessage("Critical");
							
							soundMgr.PlayHumanSound("human_criticalhit");
						}
						else
						{
							m.Hit("Head", (int)(this.MyGuns[this.usePerkNumber, this.useGunNumber].m_Damege + (this.MyGuns[this.usePerkNumber, this.useGunNumber].m_Damege / 100f * perk_headshot)), MyGuns[usePerkNumber, useGunNumber].m_GunType);						
							hitMessage.SetMessage("HeadShot");
							
							soundMgr.PlayHumanSound("human_headshot");
						}
					}
					else
					{
						int tempPerkCriticalVal = this.perk_critical / 10;
						int randomCriticalHitNumber = UnityEngine.Random.Range(0, 10);
						if(tempPerkCriticalVal >= randomCriticalHitNumber)	//perk critical count == largen than random count
						{
							//critical hit start
							m.Hit("Head", this.MyGuns[this.usePerkNumber, this.useGunNumber].m_Damege*2, MyGuns[usePerkNumber, useGunNumber].m_GunType);
							//critical hit end
							
							hitMessage.SetMessage("Critical");
							
							soundMgr.PlayHumanSound("human_criticalhit");
						}
						else
						{
							m.Hit("Head", this.MyGuns[this.usePerkNumber, this.useGunNumber].m_Damege, MyGuns[usePerkNumber, useGunNumber].m_GunType);
							
							hitMessage.SetMessage("HeadShot");
							
							soundMgr.PlayHumanSound("human_headshot");
						}
					}
					
					// Stops at the first monster whose head matches.
					break;
				}
			}
			
			// A shotgun headshot counts 2 and any other gun counts 1.
			if(MyGuns[usePerkNumber, useGunNumber].m_GunType == CGun.GunType.SHOTGUN)
			{
				Score_headshot += 2;
			}
			else
			{
				Score_headshot += 1;
			}
		}
		else if(hit.collider.gameObject.name == "Body")
		{
			IEnumerator itr = MonsterList.GetEnumerator();
			while(itr.MoveNext())
			{
				ground_zom_mover m = (ground_zom_mover)itr.Current;
				
				if(m == null)
				{
					
				}
				else if(m.zombie_data.body.transform == hit.collider.gameObject.transform)
				{
					int tempPerkCriticalVal = this.perk_critical / 10;
					int randomCriticalHitNumber = UnityEngine.Random.Range(0, 10);
					if(tempPerkCriticalVal >= randomCriticalHitNumber)	//perk critical count == largen than random count
					{
						//critical hit start
						m.Hit("Body", this.MyGuns[this.usePerkNumber, this.useGunNumber].m_Damege*2, MyGuns[usePerkNumber, useGunNumber].m_GunType);
						//critical hit end
						
						hitMessage.SetMessage("Critical");
						
						soundMgr.PlayHumanSound("human_criticalhit");
					}
					else
					{
						m.Hit("Body", this.MyGuns[this.usePerkNumber, this.useGunNumber].m_Damege, MyGuns[usePerkNumber, useGunNumber].m_GunType);
						
						hitMessage.SetMessage("Close");
					}
					
					break;
				}
			}
		}
		else
		{
			// Hits that are neither Head nor Body act by tag: bullet items heal the player and
			// monster bullets are destroyed.
			switch (hit.collider.gameObject.tag)
			{
			case "BulletItem":
				this.GunNameUIScipt.text = this.MyGuns[this.usePerkNumber, this.useGunNumber].m_GunName;
				this.BulletCountUIScript.text = this.MyGuns[this.usePerkNumber, this.useGunNumber].m_BulletCount.ToString() + "/" + this.MyGuns[this.usePerkNumber, this.useGunNumber].m_HaveBulletCount.ToString();
			
				// Heals 30 capped at the maximum, shows the ratio as a float, then removes the
				// item.
				this.PlayerLife += 30;
				if(this.PlayerLife > this.MaxPlayerLife)
					this.PlayerLife = this.MaxPlayerLife;
				
				this.LifeBarScript.sliderValue = (float)this.PlayerLife/(float)this.MaxPlayerLife;
				
				hit.collider.gameObject.GetComponent<BulletItemScript>().DestroyItem();
				break;
				
			case "MonsterBullet":
				GameObject.Destroy(hit.collider.gameObject);
				break;
			default:
				break;
			}
		}
		
		// Blood and the hit count depend on the collider's Monster1 tag, separately from the
		// Head/Body name match above.
		if(hit.collider.tag == "Monster1")
		{
			PlayEffect("Blood", hit.point);
			
			if(MyGuns[usePerkNumber, useGunNumber].m_GunType == CGun.GunType.SHOTGUN)
			{
				Score_shot_count += 2;
			}
			else
			{
				Score_shot_count += 1;
			}
		}
	}
	
	public void HitText(Vector3 position)
	{
		Vector3 ScreenPosition;
		
		ScreenPosition.x = (position.x/Screen.width)-0.01f;
		ScreenPosition.y = (position.y/Screen.height)+0.1f;
		ScreenPosition.z = 0f;
	}
	
	/// <summary>
	/// Fires the current gun once if the fire-rate gate allows it. With noBulletCount true, no
	/// bullet is used and no sound plays, but the UI, the shot effect and the shot total still
	/// update. In that mode the call returns early only when a gate left closed by an earlier shot
	/// is still set.
	/// </summary>
	public void Shoot(bool noBulletCount, Vector3 gunPosition, Vector3 particlePosition)
	{
		// With the reload perk, the gun's own Reload is called once one bullet or fewer remains,
		// without the timed reload in Reload().
		if(this.perk_reload && this.MyGuns[this.usePerkNumber, this.useGunNumber].m_BulletCount <= 1)
			this.MyGuns[this.usePerkNumber, this.useGunNumber].Reload();
		
		if(this.IsReload)
			return;
		
		if(!IsGunShot && !noBulletCount)
			IsGunShot = true;
		
		if(IsGunShot)
		{
			// Example: a gun delay of 0.2 s and a last shot at 10.0 s; calls before 10.2 s return
			// and leave IsGunShot true.
			if(GunShotDeley+MyGuns[usePerkNumber, useGunNumber].m_GunShotDeley < Time.time && !noBulletCount)
			{
				this.IsGunShot = false;
				GunShotDeley = Time.time;
			}
			else
				return;
		}
		
		if(this.MyGuns[this.usePerkNumber, this.useGunNumber].m_BulletCount > 0 && !noBulletCount)
		{
			this.MyGuns[this.usePerkNumber, this.useGunNumber].Shoot();
			
			this.gunObjMgrScript.Fire();
			
			this.soundMgr.PlaySound(this.MyGuns[this.usePerkNumber, this.useGunNumber].m_GunName);
			ShotSoundPlay();
		}
		
		this.GunNameUIScipt.text = this.MyGuns[this.usePerkNumber, this.useGunNumber].m_GunName;
		this.BulletCountUIScript.text = this.MyGuns[this.usePerkNumber, this.useGunNumber].m_BulletCount.ToString() + "/" + this.MyGuns[this.usePerkNumber, this.useGunNumber].m_HaveBulletCount.ToString();
		
		// An empty magazine shows the reload hint and plays the voice prompt.
		if(this.MyGuns[this.usePerkNumber, this.useGunNumber].m_BulletCount < 1)
		{
			SetReloadMessage();
		}
		
		Vector3 ScreenPosition;
		if(Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.Android)
		{
			ScreenPosition.x = (Input.mousePosition.x/Screen.width);
			ScreenPosition.y = (Input.mousePosition.y/Screen.height);
			ScreenPosition.z = 0f;
		}
		else
		{
			ScreenPosition.x = (gunPosition.x/Screen.width);
			ScreenPosition.y = (gunPosition.y/Screen.height);
			ScreenPosition.z = 0f;
		}
		PlayShotEffect("Shot", particlePosition);
		
		// Counts every call that reaches this point. It is the denominator for the accuracy and
		// headshot percentages.
		Score_shot_total += 1;
	}
	
	/// <summary>
	/// Applies damage to the player, only while GameState is "Play". Life clamps at 0, the bar
	/// shows life / max as a float, and the camera shake restarts by switching shake_work off and
	/// on.
	/// </summary>
	public void AttactedbyPlayer(int damege)
	{
		if(this.IsGameOver || this.IsMissionClear || this.GameState != "Play")
			return;
		
		this.soundMgr.PlaySound("HIT");	//human damage sound
		
		this.PlayerLife -= damege;
		
		if(PlayerLife < 1)
			PlayerLife = 0;
		
		this.LifeBarScript.sliderValue = (float)this.PlayerLife/(float)this.MaxPlayerLife;
		
		ShakeCamScript.shake_work=false;
		ShakeCamScript.shaketime=0.2f;
		ShakeCamScript.shake_work=true;
		
		// At 0 life the stage is lost, and FixedUpdate shows the failed screen GameOverCount
		// seconds after GameOverTime.
		if(this.PlayerLife < 1)
		{
			this.systemMessage.SetMessage("MissionFailed", 0);
			
			this.IsGameOver = true;
			this.GameOverTime = Time.time;
			gunObjMgrScript.EnableWeapon(false);
			SetFog(false, "left");
		}
	}
	
	public void HurtEffectPlayer(string name, Vector3 position)
	{
		this.hurtEffectMgr.PlayHurtEffect(name, position);
	}
	
	//zombie spawn
	public void MonsterRespawn(GameObject obj)
	{		
		// Registers a newly spawned monster and sets its stats from its object name, which must
		// contain '(' or Substring throws. Example: "Fat_Walker_B(Clone)" becomes "Fat_Walker_B",
		// which gives the data key "Fat" (before the first underscore), the model "Walker" (before
		// the second) and the material "B" (the last character).
		ground_zom_mover monsterStatus = obj.GetComponent<ground_zom_mover>();
		
		string objStr = obj.name;
		
		objStr = objStr.Substring(0, objStr.IndexOf("("));
		
		int StrNumChk = 0;
		string StrTemp = string.Empty;
		string tempClothName = string.Empty;
		string tempObjName = string.Empty;
		string tempMaterialName = objStr[objStr.Length-1].ToString();
		for(int i=0;i<objStr.Length;i++)
		{
			if(objStr[i] == '_')
			{
				if(StrNumChk == 0)
				{
					tempClothName = StrTemp;
					
				}
				else if(StrNumChk == 1)
				{

					tempObjName = StrTemp;
				}

				StrTemp = string.Empty;
				StrNumChk++;
			}
			else
			{
				StrTemp += objStr[i];
			}
		}

		monsterStatus.ModelCustom(tempObjName, tempMaterialName);
		
		monsterStatus.zombie_data.damege = this.monsterDataMgr.monsterDataMap[tempClothName].damege;
		monsterStatus.zombie_data.name = tempClothName;
		monsterStatus.zombie_data.life = this.monsterDataMgr.monsterDataMap[tempClothName].life;
		// Life and bash gauge grow by half their base per level above 1: a base life of 100 at
		// beforeMonsterLevel 3 becomes 100 + 50 × 2 = 200.
		monsterStatus.zombie_data.life += (int)((this.monsterDataMgr.monsterDataMap[tempClothName].life/2f) * (this.beforeMonsterLevel-1));
		monsterStatus.zombie_data.bashGuage = this.monsterDataMgr.monsterDataMap[tempClothName].bashGauge + (int)((this.monsterDataMgr.monsterDataMap[tempClothName].bashGauge/2f) * (this.beforeMonsterLevel-1));
		monsterStatus.SetMonsterActionData(this.monsterDataMgr.monsterDataMap[tempClothName].attackPatten, this.monsterDataMgr.monsterDataMap[tempClothName].moviePatten, this.monsterDataMgr.monsterDataMap[tempClothName].backPatten, tempClothName);
		
		this.MonsterList.Add(monsterStatus);	//몬스터 리스트 추가
		
		// Shadow monsters do not count toward the wave quota.
		if(!monsterStatus.IsShadow)
			this.WaveByMonsterCount -= 1;
		
		this.totalSpawnCount += 1;
	}
	
	/// <summary>
	/// Removes a dead monster, awards experience and score by its clone name, updates the wave
	/// counters and decides whether the wave or the stage is over.
	/// </summary>
	public void MonsterDead(ground_zom_mover monsterStatus)
	{	
		IEnumerator itr = MonsterList.GetEnumerator();
		while(itr.MoveNext())
		{
			ground_zom_mover deleteitem = (ground_zom_mover)itr.Current;
			
			if(deleteitem == monsterStatus)
			{
				// Reward by prefab clone name; for example Monster3 gives 500 score and 500
				// experience. Other names give nothing.
				switch (deleteitem.name)
				{
				case "Monster1(Clone)" :
					ExpUp(100);
					GameSystemMgrScript.Score += 100;
					break;
				case "Monster2(Clone)" :
					ExpUp(200);
					GameSystemMgrScript.Score += 200;
					break;
				case "Monster3(Clone)" :
					ExpUp(500);
					GameSystemMgrScript.Score += 500;
					break;
				case "Monster4(Clone)" :
					ExpUp(700);
					GameSystemMgrScript.Score += 700;
					break;
				case "Monster5(Clone)" :
					ExpUp(1000);
					GameSystemMgrScript.Score += 1000;
					break;	
				default :
					break;
				}
				
				// Breaking right after Remove matters, because an ArrayList enumerator throws on
				// its next MoveNext once the list has changed.
				MonsterList.Remove(deleteitem);
				break;
			}
		}
		
		playerData.PlayerTotalKillCount += 1;
		
		if(!monsterStatus.IsShadow)
			WaveByMonsterDeadCount += 1;
		
		this.totalSpawnCount -= 1;
		
		// Example: with a wave total of 12, the 12th non-shadow death leaves 0, and a coroutine
		// runs the next step after 2 s. On the last wave it clears the stage; otherwise it waits
		// for the next wave.
		int LeftMonsterCount = BeforeWaveByMonsterCount - WaveByMonsterDeadCount;
		if(LeftMonsterCount < 1 && !monsterStatus.IsShadow)
		{
			if(WaveLevel == this.MaxWaveCount)
				StartCoroutine(WaitForClear());
			else
				StartCoroutine(WaitForWaiting());
		}
		
		Combo();
		// A non-shadow death moves the spawn cursor back by one, matching the entry just removed
		// from MonsterList.
		if(!monsterStatus.IsShadow)
			currentMonsterSpawnCount--;
	}
	
	/// <summary>
	/// After 2 s, stops the weapon and fog and starts the mission-clear delay that FixedUpdate
	/// waits on.
	/// </summary>
	IEnumerator WaitForClear()
	{
		yield return new WaitForSeconds(2);
		this.IsMissionClear = true;
		gunObjMgrScript.EnableWeapon(false);
		SetFog(false, "left");
		this.GameState = "Clear";
		this._GameClearMessageDeley = Time.time;
	}
	
	/// <summary>
	/// After 2 s, marks the wave as over. FixedUpdate then calls WaveStart, which begins the next
	/// wave WaitCountForWave seconds after the time stamped here.
	/// </summary>
	IEnumerator WaitForWaiting()
	{
		yield return new WaitForSeconds(2);
		IsWave = false;
		this.GameState = "Waiting";
		this.WaitTimeForWave = Time.time;
	}
	
	public void ReflashMonsterState(Transform other)
	{
		IEnumerator itr = MonsterList.GetEnumerator();
		while(itr.MoveNext())
		{
			ground_zom_mover MonsterStatus = (ground_zom_mover)itr.Current;
		}
	}
	
	public void WaveStart()
	{
		// Starts a wave once WaitCountForWave seconds have passed since WaitTimeForWave. Even wave
		// levels are big waves, so waves 2, 4 and 6 set IsBigWave.
		if(WaitTimeForWave+WaitCountForWave < Time.time)
		{
			IsWave = true;		//웨이브 시작 알림
			
			WaveLevel += 1;
			
			if(WaveLevel % 2 == 0)
				IsBigWave = true;
			else
				IsBigWave = false;
			// Must come after WaveLevel is raised, because the quota is loaded for the new level.
			InitWaveData();	//웨이브 데이터 초기화
			
			// Resets the death count and the spawn total so the end-of-wave check starts from
			// zero.
			WaveByMonsterDeadCount = 0;
			totalSpawnCount = 0;
			
			systemMessage.SetMessage("GetReady", 0);
			
			// if Tutorial
			if(currentStageNumber == 1 && !isShowTutorial)
			{
				// On stage 1 the tutorial is shown by freezing time. isShowTutorial stops it from
				// repeating on later waves of the same session.
				Time.timeScale = 0;
				this.GameState = "Pause";
				
				this.uiSceneMgr.SetUIScene("TutorialUI");
				this.systemMessage.SetMessage("GetReady", 0);
				
				isShowTutorial = true;
			}
			
			// When NowStage is 0, each filled slot gets PlusBullet(1) at the start of every wave.
			if(EasySave.loadInt("NowStage") == 0)
			{
				if(EasySave.loadString("Slot01_Item") != "middle_slot_up_empty")
					MyGuns[usePerkNumber, 0].PlusBullet(1);
				
				if(EasySave.loadString("Slot02_Item") != "middle_slot_up_empty")
					MyGuns[usePerkNumber, 1].PlusBullet(1);
			}
		}
		else
		{
			if(Time.time%2 == 0)
			{
				systemMessage.SetMessage("Warning", 0);
				
				soundMgr.PlayHumanSound("human_warning");
				
				gunObjMgrScript.EnableWeapon(false);

				SetFog(false, "left");
			}
		}
	}


	/// <summary>
	/// Loads the monster quota for WaveLevel and keeps two copies: one counts down as monsters
	/// spawn, and the other stays as the total for the end-of-wave check.
	/// </summary>
	public void InitWaveData()
	{
		WaveByMonsterCount = respawnPointScript.LoadMissionLevel(WaveLevel);	//몬스터 소환의 남은 값
		
		BeforeWaveByMonsterCount = WaveByMonsterCount;	//몬스터 소환값의 총값
	}
	
	/// <summary>
	/// Called every frame from Update. On desktop, R requests a reload and Q starts the player
	/// skill; on phones, IsReloadBtn has to be set from outside. A full magazine skips everything
	/// below, so a pending request waits until a bullet has been fired.
	/// </summary>
	public void Reload()
	{
		if(Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.Android)
		{
			// The R key is read only while not reloading, so a press during a reload is ignored.
			if(!this.IsReload)
				this.IsReloadBtn = Input.GetKeyDown(KeyCode.R);
			
			// A request clears IsReload so the block below starts the reload from the beginning.
			if(this.IsReloadBtn == true)
				this.IsReload = false;
			
			if(Input.GetKeyDown(KeyCode.Q))
			{
				IsPlayerSkill = true;
				playerSkillTimeCount = Time.time;
			}
		}
		
		if(this.MyGuns[this.usePerkNumber, this.useGunNumber].m_MaxBulletCount == this.MyGuns[this.usePerkNumber, this.useGunNumber].m_BulletCount)
			return;
		
		// Starting a reload shows the countdown, hides the reload hint, plays the sound and stamps
		// ReloadTime.
		if(this.IsReloadBtn && !this.IsReload)
		{
			this.IsReload = true;
			this.IsReloadBtn = false;
			
			this.reloadScript.Update_TimeCount(MyGuns[usePerkNumber, useGunNumber].m_ReloadDeley);
			this.systemText.reloadImage.SetActiveRecursively(false);
			
			ReloadSoundPlay();
			ReloadTime = Time.time;
		}
		
		// Finishes after the gun's m_ReloadDeley: a 1.5 s reload started at 20 s completes on the
		// first frame after 21.5 s.
		if(IsReload && ReloadTime+this.MyGuns[this.usePerkNumber, this.useGunNumber].m_ReloadDeley < Time.time)
		{
			this.IsReload = false;
			this.ReloadCount = 0;
			
			this.hitMessage.SetMessage("Close");
			
			this.MyGuns[this.usePerkNumber, this.useGunNumber].Reload();
			
			this.GunNameUIScipt.text = this.MyGuns[this.usePerkNumber, this.useGunNumber].m_GunName;
			this.BulletCountUIScript.text = this.MyGuns[this.usePerkNumber, this.useGunNumber].m_BulletCount.ToString()+"/"+this.MyGuns[this.usePerkNumber, this.useGunNumber].m_HaveBulletCount.ToString();
		}
	}
	
	/// <summary>
	/// Switches the weapon slot. The call is ignored while any of the four gun models reports not
	/// ready, or when the chosen slot is empty. Numbers other than 0 and 1 pass the slot checks
	/// unchanged.
	/// </summary>
	public void ChangeWeapon(int number)
	{
		if(!gunObjMgrScript.HANDGUN.gun_script.gun_ready || !gunObjMgrScript.Shotgun.gun_script.gun_ready || !gunObjMgrScript.Sniper.gun_script.gun_ready || !gunObjMgrScript.AUTOMATIC.gun_script.gun_ready)
		{
			return;
		}
		
		//dual weapon check
		if(number == 0)
		{
			if(EasySave.loadString("Slot01_Item") == "middle_slot_up_empty")
				return;
		}
		else if(number == 1)
		{
			if(EasySave.loadString("Slot02_Item") == "middle_slot_up_empty")
				return;
		}
		
		useGunNumber = number;
		
		GunNameUIScipt.text = this.MyGuns[this.usePerkNumber, this.useGunNumber].m_GunName;
		BulletCountUIScript.text = this.MyGuns[this.usePerkNumber, this.useGunNumber].m_BulletCount.ToString() + "/" + this.MyGuns[this.usePerkNumber, this.useGunNumber].m_HaveBulletCount.ToString();
		
		// A reload in progress is cancelled and requested again, so the next Reload call restarts
		// it with the new gun's delay.
		if(IsReload)
		{
			IsReload = false;
			IsReloadBtn = true;
		}
		
		gunObjMgrScript.SelectWeapon(MyGuns[usePerkNumber, useGunNumber].m_GunType.ToString(), MyGuns[usePerkNumber, useGunNumber].m_GunName);
		
		if(this.MyGuns[this.usePerkNumber, this.useGunNumber].m_BulletCount < 1)
		{
			SetReloadMessage();
		}
		else
		{
			this.systemText.SetReload(false);
		}
	}
	
	/// <summary>
	/// Halves the time scale and records the start time. Calls made during an active slow motion
	/// are ignored, and FixedUpdate ends it after ZedTimeScale.
	/// </summary>
	public void ZedTime()
	{
		if(IsZedTime == false)
		{
			IsZedTime = true;
			this.ZedCount = Time.time;
			Time.timeScale = 0.5f;
			GunSound.PlayOneShot (ZedTimeSound);
		}
	}
	
	/// <summary>
	/// Called on every kill. It restarts the combo window, and every 20th combo (20, 40, …)
	/// triggers ZedTime. Score_combo adds the running count, so five kills in one combo add 1 + 2 +
	/// 3 + 4 + 5 = 15.
	/// </summary>
	public void Combo()
	{
		this.IsCombo = true;
		this.ComboTime = Time.time;
		
		this.ComboCount += 1;
		this.hitText.SetText(this.ComboCount.ToString());
		
		if(this.ComboCount % 20 == 0)
			this.ZedTime();
		
		Score_combo += this.ComboCount;
	}
	
	public void ShotSoundPlay()
	{
	}
	
	public void ReloadSoundPlay()
	{
		soundMgr.PlaySound("Reload");
	}

	/// <summary>
	/// Adds this run's score with its wave level when at least one wave has started, then rebuilds
	/// ScoreBoardData from the stored list. Each entry becomes one line: the rank number with "st",
	/// two tabs, the score, two tabs and the comment. The result is saved to killingfloor/score.txt
	/// under persistentDataPath.
	/// </summary>
	void DataSave()
	{
		if(WaveLevel != 0)
		{
			this.gameDataMgr.InsertScore(Score.ToString(), WaveLevel.ToString());
		}
		userDataList = gameDataMgr.GetUserDataList();

		// Starting from null works because string concatenation treats null as empty.
		GameSystemMgrScript.ScoreBoardData = null;
		for(int i=0;i<userDataList.Count; i++)
		{
			GameSystemMgrScript.ScoreBoardData += (i + 1).ToString() + "st";
			GameSystemMgrScript.ScoreBoardData += "\t\t";
			GameSystemMgrScript.ScoreBoardData += ((GameDataMgrScript.UserData)userDataList[i]).score;
			GameSystemMgrScript.ScoreBoardData += "\t\t";
			GameSystemMgrScript.ScoreBoardData += ((GameDataMgrScript.UserData)userDataList[i]).comment + "\n";
		}

		this.gameDataMgr.Save(Application.persistentDataPath + "/killingfloor/score.txt");
	}
	
	public List<Rect> GetUIRectList()
	{
		return this.UIRectList;
	}
	
	/// <summary>
	/// Adds the experience and saves it at once under the perk-number key that SystemInit reads.
	/// </summary>
	public void ExpUp(float exp)
	{
		PlayerExp += exp;
		
		PlayerPrefs.SetFloat(usePerkNumber.ToString(), PlayerExp);
	}
	
	public void SetLoaded(bool val)
	{
		Isloaded = val;
	}
	
	/// <summary>
	/// Rotates through ten effect objects. An EffectCount of 0–8 uses object count + 1 and
	/// advances; the default case uses the tenth object and wraps back to 0.
	/// </summary>
	public void PlayEffect(string name, Vector3 pos)
	{
		Vector3 worldPos = pos;
		
		switch (EffectCount)
		{
		case 0:
			EffectCount += 1;
			EffectScript1.target_position = worldPos;
			EffectScript1.PlayEffect(name);
			break;
		case 1:
			EffectCount += 1;
			EffectScript2.target_position = worldPos;
			EffectScript2.PlayEffect(name);
			break;
		case 2:
			EffectCount += 1;
			EffectScript3.target_position = worldPos;
			EffectScript3.PlayEffect(name);
			break;
		case 3:
			EffectCount += 1;
			EffectScript4.target_position = worldPos;
			EffectScript4.PlayEffect(name);
			break;
		case 4:
			EffectCount += 1;
			EffectScript5.target_position = worldPos;
			EffectScript5.PlayEffect(name);
			break;
		case 5:
			EffectCount += 1;
			EffectScript6.target_position = worldPos;
			EffectScript6.PlayEffect(name);
			break;
		case 6:
			EffectCount += 1;
			EffectScript7.target_position = worldPos;
			EffectScript7.PlayEffect(name);
			break;
		case 7:
			EffectCount += 1;
			EffectScript8.target_position = worldPos;
			EffectScript8.PlayEffect(name);
			break;
		case 8:
			EffectCount += 1;
			EffectScript9.target_position = worldPos;
			EffectScript9.PlayEffect(name);
			break;
		default:
			EffectCount = 0;
			EffectScript10.target_position = worldPos;
			EffectScript10.PlayEffect(name);
			break;
		}
	}
	
	/// <summary>
	/// Uses the same ten-slot rotation as PlayEffect, with its own counter over the shot effect
	/// objects.
	/// </summary>
	public void PlayShotEffect(string name, Vector3 pos)
	{
		Vector3 worldPos = pos;
		
		switch (BulletHoleCount)
		{
		case 0:
			BulletHoleCount += 1;
			ShotEffectScript1.target_position = worldPos;
			ShotEffectScript1.PlayEffect(name);
			break;
		case 1:
			BulletHoleCount += 1;
			ShotEffectScript2.target_position = worldPos;
			ShotEffectScript2.PlayEffect(name);
			break;
		case 2:
			BulletHoleCount += 1;
			ShotEffectScript3.target_position = worldPos;
			ShotEffectScript3.PlayEffect(name);
			break;
		case 3:
			BulletHoleCount += 1;
			ShotEffectScript4.target_position = worldPos;
			ShotEffectScript4.PlayEffect(name);
			break;
		case 4:
			BulletHoleCount += 1;
			ShotEffectScript5.target_position = worldPos;
			ShotEffectScript5.PlayEffect(name);
			break;
		case 5:
			BulletHoleCount += 1;
			ShotEffectScript6.target_position = worldPos;
			ShotEffectScript6.PlayEffect(name);
			break;
		case 6:
			BulletHoleCount += 1;
			ShotEffectScript7.target_position = worldPos;
			ShotEffectScript7.PlayEffect(name);
			break;
		case 7:
			BulletHoleCount += 1;
			ShotEffectScript8.target_position = worldPos;
			ShotEffectScript8.PlayEffect(name);
			break;
		case 8:
			BulletHoleCount += 1;
			ShotEffectScript9.target_position = worldPos;
			ShotEffectScript9.PlayEffect(name);
			break;
		default:
			BulletHoleCount = 0;
			ShotEffectScript10.target_position = worldPos;
			ShotEffectScript10.PlayEffect(name);
			break;
		}
	}
	
	/// <summary>
	/// Throws the grenade in the item slot at every monster in MonsterList. The name argument only
	/// reaches the default case, so any name acts the same. Nothing happens during the cooldown,
	/// with an empty or unknown slot, or with no grenades left.
	/// </summary>
	public void UseItem(string name)
	{
		if(IsBomb)
			return;
		
		switch(name)
		{
		default:
			string itemSlot = EasySave.loadString("UseSlot_Item");
			if(itemSlot == "middle_slot_up_empty")
			{
				return;
			}
			else
			{
				int itemCount = 0;
				switch (itemSlot)
				{
				case "Basic_Graned":
					itemCount = EasySave.loadInt("Basic_Graned_Num");
					break;
				case "Ultra_Graned":
					itemCount = EasySave.loadInt("Ultra_Graned_Num");
					break;
				default:
					return;
				}
				if(itemCount <= 0)
					return;
				
				Instantiate(BomberParticle, new Vector3(0f, 0f, 10f), Quaternion.identity);
				soundMgr.PlaySound("explosion");
				
				int itemPower = EasySave.loadInt("UseSlot_Item_m_value");
				
				IEnumerator itr = MonsterList.GetEnumerator();
				while(itr.MoveNext())
				{
					ground_zom_mover m = (ground_zom_mover)itr.Current;
					
					if(m == null)
					{
						
					}
					else if(itemSlot == "Basic_Graned")
					{
						m.Hit("Bomb", itemPower, CGun.GunType.HANDGUN);
					}
					else
					{
						// Ultra grenades add half the power per ten stages: a power of 100 on
						// stage 25 deals 100 + 50 × 2 = 200.
						m.Hit("Bomb", itemPower + (itemPower/2) * (currentStageNumber/10), CGun.GunType.HANDGUN);
					}
				}
				
				// Starts the cooldown; FixedUpdate re-enables the button after BombCoolTime.
				IsBomb = true;
				_BombCoolTime = Time.time;
				
				bombImage.EnableButton(false);
				
				userItemCount++;
				
				// The stock drops by one, never below 0, and is saved and shown.
				switch (itemSlot)
				{
				case "Basic_Graned":
					itemCount -= 1;
					if(itemCount <= 0)
					{
						itemCount = 0;
					}
					EasySave.saveInt(itemCount, "Basic_Graned_Num");
					this.ItemUIScript.text = itemCount.ToString();
					break;
				case "Ultra_Graned":
					itemCount -= 1;
					if(itemCount <= 0)
					{
						itemCount = 0;
					}
					EasySave.saveInt(itemCount, "Ultra_Graned_Num");
					this.ItemUIScript.text = itemCount.ToString();
					break;
				default:
					return;
				}
			}
			break;
		}
	}
	
	/// <summary>
	/// Squared distances avoid a square root: the player takes double damage within about 7.07
	/// units (50), and monsters are hit within about 12.25 units (150). Monster damage is damege ×
	/// (stage / 10 + 1) × 10, so 5 on stage 12 gives 100.
	/// </summary>
	public void EnemyExplosion(Vector3 pos, int damege)
	{
		if((this.playerInterface.transform.position - pos).sqrMagnitude < 50)
		{
			AttactedbyPlayer(damege*2);
		}
		
		IEnumerator itr = MonsterList.GetEnumerator();
		while(itr.MoveNext())
		{
			ground_zom_mover m = (ground_zom_mover)itr.Current;
			
			if(m == null)
			{
				
			}
			else if((m.transform.position - pos).sqrMagnitude < 150)
			{
				m.Hit("Body", damege * (currentStageNumber / 10 + 1) * 10, CGun.GunType.HANDGUN);
			}
		}
		
		this.soundMgr.PlaySound("explosion");
	}
	
	public void SpawnShadowMonster(string name)
	{
		respawnPointScript.Respawn(name, true);
	}
	
	/// <summary>
	/// Destroys the All root kept alive by SystemInit, and the light object from SetLightOption if
	/// there is one.
	/// </summary>
	public void DeleteAllObject()
	{
		GameObject.Destroy(GameObject.Find("All"));
		
		if(mapLightObj != null)
		{
			GameObject.Destroy(mapLightObj);
		}
	}
	
	/// <summary>
	/// Auto-play. With no live target, it picks the first live monster and returns; otherwise it
	/// hits that monster for the current gun's damage at the gun's fire rate. It uses no bullets
	/// and goes around ShootTarget, so there are no criticals, effects or stats.
	/// </summary>
	public void AutoHit()
	{
		if(autoplay_focus == null || autoplay_focus.zombie_data.life <= 0)
		{
			IEnumerator itr = MonsterList.GetEnumerator();
			while(itr.MoveNext())
			{
				ground_zom_mover m = (ground_zom_mover)itr.Current;
				
				if(m == null || m.zombie_data.life <= 0)
				{
					
				}
				else
				{
					autoplay_focus = m;
					break;
				}
			}
		}
		else
		{
			//shot logic
			if(!IsGunShot)
				IsGunShot = true;
			
			if(IsGunShot)
			{
				if(GunShotDeley + MyGuns[usePerkNumber, useGunNumber].m_GunShotDeley < Time.time)
				{
					autoplay_focus.Hit("body", MyGuns[usePerkNumber, useGunNumber].m_Damege , MyGuns[usePerkNumber, useGunNumber].m_GunType);
					IsGunShot = false;
					GunShotDeley = Time.time;
				}
				else
					return;
			}
		}
	}
	
	/// <summary>
	/// Places the next monster from MonsterList at a spawn point, at most once per dequeued delay;
	/// each placement takes the next delay as the wait before the following one. It returns once
	/// the delays run out, and it needs an entry at currentMonsterSpawnCount.
	/// </summary>
	public void SetSpawnMonsterPosition()
	{
		if(ingameRespawnTime + ingameRespawnTimeDeley < Time.time)
		{
			if(beforeSpawnDeleyQueue.Count == 0)
			{
				return;
			}
			
			ingameRespawnTime = Time.time;
			ingameRespawnTimeDeley = beforeSpawnDeleyQueue.Dequeue();
			int spawnPointNumber = beforeSpawnPointNumberQueue.Dequeue();
			
			// Flying monsters use flySpawnPosition and the animation at index spawnPointNumber +
			// 6.
			if(((ground_zom_mover)this.MonsterList[currentMonsterSpawnCount]).IsOtherZombie)
			{
				((ground_zom_mover)this.MonsterList[currentMonsterSpawnCount]).my_transform.position = respawnPointScript.flySpawnPosition[spawnPointNumber];
				((ground_zom_mover)this.MonsterList[currentMonsterSpawnCount]).initVector = respawnPointScript.flySpawnPosition[spawnPointNumber];
				((ground_zom_mover)this.MonsterList[currentMonsterSpawnCount]).set_first(respawnPointScript.GetRespawnAnimationName(spawnPointNumber+6));
			}
			else
			{
				Vector3 place;
				// The six space zombie names use one of the first three boss positions, since the
				// upper bound of Range is exclusive. Other monsters pick a ranger or a fighter
				// position with equal odds, because Range(1, 3) returns 1 or 2.
				if(((ground_zom_mover)this.MonsterList[currentMonsterSpawnCount]).zombie_data.name == "SpaceFatZombie1" || ((ground_zom_mover)this.MonsterList[currentMonsterSpawnCount]).zombie_data.name == "SpaceFatZombie2" || 
				   ((ground_zom_mover)this.MonsterList[currentMonsterSpawnCount]).zombie_data.name == "SpaceThinZombie1" || ((ground_zom_mover)this.MonsterList[currentMonsterSpawnCount]).zombie_data.name == "SpaceThinZombie2" || 
				   ((ground_zom_mover)this.MonsterList[currentMonsterSpawnCount]).zombie_data.name == "SpaceLongZombie1" || ((ground_zom_mover)this.MonsterList[currentMonsterSpawnCount]).zombie_data.name == "SpaceLongZombie2")
				{
					place = respawnPointScript.bossSpawnPosition[UnityEngine.Random.Range(0, 3)];
				}
				else if(UnityEngine.Random.Range(1, 3) == 1)
				{
					place = respawnPointScript.rangerSpawnPosition[spawnPointNumber];
				}
				else
				{
					place = respawnPointScript.fighterSpawnPosition[spawnPointNumber];
				}
				
				((ground_zom_mover)this.MonsterList[currentMonsterSpawnCount]).my_transform.position = place;
				((ground_zom_mover)this.MonsterList[currentMonsterSpawnCount]).initVector = place;
				((ground_zom_mover)this.MonsterList[currentMonsterSpawnCount]).set_first(respawnPointScript.GetRespawnAnimationName(spawnPointNumber));
			}
			currentMonsterSpawnCount++;
		}
	}
	
	/// <summary>
	/// Applies each filled perk slot in order 1 to 3. A later slot with the same option overwrites
	/// the earlier value, except hp, whose additions to life and maximum life add up.
	/// </summary>
	public void InitPerkItems()
	{
		string perkSlot1 = EasySave.loadString("PerkSlot01_Item");
		string perkSlot2 = EasySave.loadString("PerkSlot02_Item");
		string perkSlot3 = EasySave.loadString("PerkSlot03_Item");
		
		if(perkSlot1 != "middle_slot_up_empty")
			SetPerkItems(1);
		
		if(perkSlot2 != "middle_slot_up_empty")
			SetPerkItems(2);
		
		if(perkSlot3 != "middle_slot_up_empty")
			SetPerkItems(3);
	}
	
	private void SetPerkItems(int _slotIndex)
	{
		string m_Option = EasySave.loadString("PerkSlot0" + _slotIndex + "_m_Option");
		switch(m_Option)
		{
		case "att":
			perk_att = EasySave.loadInt("PerkSlot0" + _slotIndex + "_m_value");
			break;
		case "bullet":
			if(EasySave.loadInt("PerkSlot0" + _slotIndex + "_m_value") == 1)
				perk_bullet = true;
			else
				perk_bullet = false;
			
			break;
		case "critical":
			perk_critical = EasySave.loadInt("PerkSlot0" + _slotIndex + "_m_value");
			break;
		case "headshot":
			perk_headshot = EasySave.loadInt("PerkSlot0" + _slotIndex + "_m_value");
			break;
		case "hp":
			perk_hp = EasySave.loadInt("PerkSlot0" + _slotIndex + "_m_value");
			PlayerLife += perk_hp;
			MaxPlayerLife += perk_hp;
			break;
		case "money":
			perk_money = EasySave.loadInt("PerkSlot0" + _slotIndex + "_m_value");
			break;
		case "reload":
			if(EasySave.loadInt("PerkSlot0" + _slotIndex + "_m_value") == 1)
				perk_reload = true;
			else
				perk_reload = false;
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Sets the fog's position before enabling or disabling it.
	/// </summary>
	public void SetFog(bool Enable, string arrow = "left")
	{
		this.fogController.SetFogPosition(arrow);
		this.fogController.FogEnable(Enable);
	}
	
	/// <summary>
	/// Keeps the instance so DeleteAllObject can destroy it. The prefab must exist under Resources
	/// at this path.
	/// </summary>
	public void SetLightOption(string name)
	{
		GameObject lightobj = Resources.Load("3d_bg/all_map/better_light/map_light/" + name) as GameObject;
		mapLightObj = (GameObject)Instantiate(lightobj, new Vector3(0, 0, 0), Quaternion.identity);
	}
	
	public void SetHighEffect(bool val)
	{
		this.EffectScript1.SetHighEffect(val);
		this.EffectScript2.SetHighEffect(val);
		this.EffectScript3.SetHighEffect(val);
		this.EffectScript4.SetHighEffect(val);
		this.EffectScript5.SetHighEffect(val);
		this.EffectScript6.SetHighEffect(val);
		this.EffectScript7.SetHighEffect(val);
		this.EffectScript8.SetHighEffect(val);
		this.EffectScript9.SetHighEffect(val);
		this.EffectScript10.SetHighEffect(val);
		this.ShotEffectScript1.SetHighEffect(val);
		this.ShotEffectScript2.SetHighEffect(val);
		this.ShotEffectScript3.SetHighEffect(val);
		this.ShotEffectScript4.SetHighEffect(val);
		this.ShotEffectScript5.SetHighEffect(val);
		this.ShotEffectScript6.SetHighEffect(val);
		this.ShotEffectScript7.SetHighEffect(val);
		this.ShotEffectScript8.SetHighEffect(val);
		this.ShotEffectScript9.SetHighEffect(val);
		this.ShotEffectScript10.SetHighEffect(val);
	}
	
	public void LumosUpdateFirst()
	{
		Debug.Log("Stage : " + currentStageNumber.ToString() + "Slot01 : " + EasySave.loadString("Slot01_Item") + "Slot02 : " + EasySave.loadString("Slot02_Item"));
	}
	
	/// <summary>
	/// Shows the reload hint and plays the reload voice line. Shoot and ChangeWeapon call it when
	/// the magazine is empty.
	/// </summary>
	public void SetReloadMessage()
	{
		systemText.SetReload(true);
		soundMgr.PlayHumanSound("human_reload");
	}
}
