// Scenes of stage play: "Stage1" (loading, game system, player, camera, in-game UI), the map scenes map1_1..map5_3
// (ground and spawn points) and the monster prefabs Prefabs/TestMonster/<Model> with their clips and animation events.
using UnityEngine;

public static partial class Scenes
{
	[Scene("Stage1")]
	static void Stage()
	{
		GameObject loading = Go("LoadingUI");
		// InGameStarter sits on the loading UI, outside All, so it is not in the subtree switched
		// off at the end. It receives All, the game system and the MapNameMgr through the fields
		// set a few lines down.
		InGameStarter starter = Add<InGameStarter>(loading);
		Add<LoadingMg>(loading.transform, "Loading");
		Fade(loading.transform, "FadeMG");

		GameObject all = Go("All");
		GameObject sys = Go("GameSystemMgr", all.transform);
		GameSystemMgrScript gsm = Add<GameSystemMgrScript>(sys);
		Add<AudioSource>(sys);
		// XMLLoadInGame, MissionDataMgrScript, MonsterDataMgr and MapNameMgr all sit on the
		// GameSystemMgr object, and each is wired to or from gsm here.
		Add<XMLLoadInGame>(sys).gameSystem = gsm;
		gsm.missionDataMgrScript = Add<MissionDataMgrScript>(sys);
		gsm.monsterDataMgr = Add<MonsterDataMgr>(sys);
		starter.MainOb = all; starter.gameSystem = gsm; starter.mapNameMgr = Add<MapNameMgr>(sys);
		gsm.GameState = "Waiting"; gsm.PlayerLife = 100; gsm.ZedTimeScale = 3; gsm.EndComboTime = 10; gsm.BombCoolTime = 10;	// EndComboTime: a combo carries from one wave's last kill to the next wave's first, about 6 s later

		RespawnPointScript rps = Add<RespawnPointScript>(all.transform, "RespawnPoint");
		rps.missionMgr = gsm.missionDataMgrScript;
		// Twelve slots, each holding "spawn2", the clip name that Monster registers on every
		// monster with a 1 s length and an ani_end event at its end.
		rps.respawnAnimationNames = new string[12];
		for (int i = 0; i < 12; i++) rps.respawnAnimationNames[i] = "spawn2";
		gsm.respawnPointScript = rps;
		gsm.playerInterface = Add<PlayerInterfaceScript>(all.transform, "Player");
		// Host.Show finds this object by the name "Crosshair" and prints its position projected
		// through Camera.main. While All is inactive, Find skips it and no crosshair line is
		// printed.
		gsm.GunTestImage = Go("Crosshair", all.transform, 0, 1.6f, 1);

		GameObject cam = Go("Main Camera", Go("Eye", all.transform, 0, 1.6f).transform);	// the player's eye height; ShakeCam moves the camera about its parent
		// The MainCamera tag makes Camera.main return this camera, which Host.Show needs for its
		// crosshair and target lines.
		cam.tag = "MainCamera";
		Add<Camera>(cam);
		Add<IngameCameraController>(cam);
		ShakeCam shake = Add<ShakeCam>(cam);
		gsm.ShakeCamera = cam;
		SoundMgr sound = Add<SoundMgr>(cam);
		// The array is sized to ten and filled with Sound0 to Sound9 in index order, each its own
		// AudioSource. The BGM and Human sources stay out of this array.
		sound.targetAudios = new AudioSource[10];
		for (int i = 0; i < 10; i++) sound.targetAudios[i] = Add<AudioSource>(cam.transform, "Sound" + i);
		sound.targetBGMAudio = Add<AudioSource>(cam.transform, "BGM");
		sound.targetHumanAudio = Add<AudioSource>(cam.transform, "Human");
		GunObjMgrScript guns = Add<GunObjMgrScript>(cam.transform, "Guns");
		// Each of the four gun kinds gets its own gun_test object under Guns, held in a separate
		// field of the manager.
		guns.HANDGUNObj = Add<gun_test>(guns.transform, "HANDGUN").gameObject;
		guns.ShotgunObj = Add<gun_test>(guns.transform, "Shotgun").gameObject;
		guns.SniperObj = Add<gun_test>(guns.transform, "Sniper").gameObject;
		guns.AUTOMATICObj = Add<gun_test>(guns.transform, "AUTOMATIC").gameObject;
		gsm.gunObjMgrScript = guns;
		FogController fog = Add<FogController>(cam.transform, "Fog");
		// The FogController is handed its own transform and the smoke_chager on its child "Smoke".
		fog.myTransform = fog.transform;
		fog.fog = Add<smoke_chager>(fog.transform, "Smoke");
		gsm.fogController = fog;
		// i runs from 1 to 10, so the names passed are Effect1 to Effect10 and ShotEffect1 to
		// ShotEffect10. They go with the objects Effects/Blood1 to Blood10 and Effects/Shot1 to
		// Shot10 under All.
		for (int i = 1; i <= 10; i++)
		{
			Set(gsm, "Effect" + i, Add<eff_base>(all.transform, "Effects/Blood" + i).gameObject);
			Set(gsm, "ShotEffect" + i, Add<eff_base>(all.transform, "Effects/Shot" + i).gameObject);
		}
		gsm.hurtEffectMgr = Add<eff_base_hurt>(all.transform, "Effects/Hurt");
		gsm.BomberParticle = Engine.BuildAsset(() => Go("BomberParticle")).transform;

		Transform ui = Go("UI Root", all.transform).transform;
		gsm.uiSceneMgr = Add<UISceneMgr>(ui.gameObject);
		Transform play = Go("PlayingUI", ui).transform;
		// The life bar is a UISlider, so Host.Show prints it as its sliderValue with two decimals,
		// like 0.75.
		gsm.LifeBarScript = Add<UISlider>(play, "LifeBar");
		gsm.BulletCountUIScript = Label(play, "BulletCount");
		gsm.GunNameUIScipt = Label(play, "GunName");
		gsm.ItemUIScript = Label(play, "ItemCount");
		HitText combo = Add<HitText>(play, "HitText");
		combo.Image = Sprite(combo.transform, "Image", "ingame_combo").gameObject;
		combo.uiLabel = Label(combo.transform, "Label");
		// The combo display keeps both the label component and that label's GameObject.
		combo.Label = combo.uiLabel.gameObject;
		gsm.hitText = combo;
		HitMessage hit = Add<HitMessage>(play, "HitMessage");
		hit.BackImage = Sprite(hit.transform, "BackImage", "ingame_message_bg").gameObject;
		hit.HeadShot = Sprite(hit.transform, "HeadShot", "ingame_headshot").gameObject;
		hit.Critical = Sprite(hit.transform, "Critical", "ingame_critical").gameObject;
		hit.Reload = Sprite(hit.transform, "Reload", "ingame_reload").gameObject;
		gsm.hitMessage = hit;
		gsm.systemMessage = Add<SystemMessage>(play, "SystemMessage");
		Label(gsm.systemMessage.transform, "Label");
		gsm.systemText = Add<SystemText>(play, "SystemText");
		gsm.systemText.reloadImage = Label(gsm.systemText.transform, "ReloadImage", "RELOAD").gameObject;
		gsm.reloadScript = Add<Reload>(play, "Reload");
		Add<UISprite>(gsm.reloadScript.gameObject);
		// A localPosition y of 10000 puts the reload sprite far outside the half-screen bounds
		// Host.OnScreen tests, as long as its parents add no offset or scale. On an 800 by 480
		// screen those bounds are 400 and 240. Show then skips the sprite, and tap or press refuse
		// it as off the screen.
		gsm.reloadScript.transform.localPosition = new Vector3(0, 10000, 0);
		// ItemButton and BombImage both go on the object returned here, and gsm.bombImage points
		// to that same object.
		GameObject item = Button(play, "ItemButton");
		Add<ItemButton>(item);
		Sprite(play, "ItemButton", "ingame_button_grenade");
		gsm.bombImage = Add<BombImage>(item);
		Button<PauseButton>(play, "PauseButton");
		Button<ReloadButton>(play, "ReloadButton");
		Button<ChangeWeaponButton>(play, "ChangeWeaponButton");
		LocalMgr local = Add<LocalMgr>(ui.gameObject);
		local.GameUI_ReloadBtn = Label(play, "ReloadButton/Label");
		local.GameUI_ChangeBtn = Label(play, "ChangeWeaponButton/Label");
		// The three touch areas share one component type and differ only in buttonType: Fire,
		// Reload and WeaponChange.
		Button<ButtonEvent>(play, "FireTouch").buttonType = ButtonEvent.ButtonType.Fire;
		Button<ButtonEvent>(play, "ReloadTouch").buttonType = ButtonEvent.ButtonType.Reload;
		Button<ButtonEvent>(play, "ChangeTouch").buttonType = ButtonEvent.ButtonType.WeaponChange;

		Transform pause = Go("PauseUI", ui).transform;
		// GamePlayButton, GameExitButton and GameStoreButton recur under PauseUI, TutorialUI and
		// FailedUI. Host.Find returns the first active match of a bare name, so a command should
		// name the parent too, as in "PauseUI/GameExitButton".
		Button<GamePlayButton>(pause, "GamePlayButton");
		Button<GameExitButton>(pause, "GameExitButton");
		Button<GameStoreButton>(pause, "GameStoreButton");
		Transform tutorial = Go("TutorialUI", ui).transform;
		Button<GamePlayButton>(tutorial, "GamePlayButton");
		Transform failed = Go("FailedUI", ui).transform;
		Button<GameExitButton>(failed, "GameExitButton");
		Button<GameStoreButton>(failed, "GameStoreButton");
		Transform result = Go("ResultUI", ui).transform;
		gsm.resultUIScene = Add<ResultUIScene>(result.gameObject);
		// Makes six value labels, Mission/Value to Total/Value. The caption labels beside them, at
		// "<name>/Label", are made further down for LocalMgr.
		foreach (string v in new[] { "Mission", "Accuracy", "Headshot", "Healthpoint", "Combopoint", "Total" }) Label(result, v + "/Value");
		// Makes five medals, Medal1 to Medal5, each with its own "result_medal" sprite and all
		// sharing the one ShakeCam on the main camera. The localScale of 192 is three times the 64
		// width and height.
		for (int i = 1; i <= 5; i++)
		{
			MedalScale medal = Add<MedalScale>(result, "Medal" + i);
			Add<UISprite>(medal.gameObject).spriteName = "result_medal";
			medal.ShakeCamScript = shake;
			medal.width = medal.height = 64;
			medal.transform.localScale = new Vector3(192, 192, 1);
		}
		Button<NextButton>(result, "NextButton");
		// LocalMgr's captions: tutorial notes, the buttons' labels, the result values' captions beside them
		foreach (string t in new[] { "Area", "Change", "Fire", "Grenade", "Hp", "Number", "Pause", "Reload" }) Set(local, "Tutorial_" + t, Label(tutorial, t));
		// Result_Accuracy, for example, gets "Accuracy/Label", the caption beside the
		// "Accuracy/Value" label made above.
		foreach (string v in new[] { "Accuracy", "Headshot", "Healthpoint", "Combopoint", "Total", "Mission" }) Set(local, "Result_" + v, Label(result, v + "/Label"));
		local.Result_Cleared = Label(result, "Mission/Cleared");
		local.Result_Replay = Label(result, "Replay");
		local.Result_Next = Label(result, "NextButton/Label");
		local.FailedUI_Exit = Label(failed, "GameExitButton/Label");
		local.FailedUI_Failed1 = Label(failed, "Failed1");
		local.FailedUI_Failed2 = Label(failed, "Failed2");
		local.FailedUI_Replay = Label(failed, "Replay");
		local.FailedUI_Store = Label(failed, "GameStoreButton/Label");
		local.PauseUI_Exit = Label(pause, "GameExitButton/Label");
		local.PauseUI_Play = Label(pause, "GamePlayButton/Label");
		local.PauseUI_Replay = Label(pause, "Replay");
		local.PauseUI_Store = Label(pause, "GameStoreButton/Label");
		// Switched off last, so the whole stage, UI included, starts inactive. The loading UI's
		// InGameStarter holds it as MainOb, and until All is active again Host.Find and Host.Show
		// see none of it.
		all.SetActiveRecursively(false);
	}

	/// <summary>
	/// One builder serves fifteen scene names, map1_1 to map5_3. It receives the name being loaded,
	/// which also names the root object.
	/// </summary>
	[Scene("map1_1", "map1_2", "map1_3", "map2_1", "map2_2", "map2_3", "map3_1", "map3_2", "map3_3", "map4_1", "map4_2", "map4_3", "map5_1", "map5_2", "map5_3")]
	static void Map(string name)
	{
		Transform map = Go(name).transform;
		BoxCollider ground = Add<BoxCollider>(map, "Ground");
		// A center y of -0.5 with a size y of 1 puts the box's top face at y 0. Around center z
		// 20, z spans -30 to 70, and x spans -50 to 50.
		ground.center = new Vector3(0, -0.5f, 20);
		ground.size = new Vector3(100, 1, 100);
		// i * 3 - 10.5 gives -7.5, -4.5, -1.5, 1.5, 4.5 and 7.5 for i from 1 to 6: six values 3
		// apart, symmetric about 0, shared by the fighter, ranger and fly points of each step.
		for (int i = 1; i <= 6; i++)
		{
			Go("fighter_spawn_" + i, map, i * 3 - 10.5f, 0, 15);
			Go("ranger_spawn_" + i, map, i * 3 - 10.5f, 0, 22);
			Go("fly_spawn_" + i, map, i * 3 - 10.5f, 5, 20);
		}
		// i * 5 - 10 gives -5, 0 and 5 for the three boss points.
		for (int i = 1; i <= 3; i++) Go("boss_spawn_" + i, map, i * 5 - 10, 0, 28);
	}

	[Prefab("Prefabs/TestMonster/PeopleZombie")]
	[Prefab("Prefabs/TestMonster/BigPeopleZombie")]
	[Prefab("Prefabs/TestMonster/SolderZombie")]
	[Prefab("Prefabs/TestMonster/SpaceFatZombie")]
	[Prefab("Prefabs/TestMonster/FlyZombie")]
	[Prefab("Prefabs/TestMonster/SpaceThinZombie")]
	[Prefab("Prefabs/TestMonster/SpaceLongZombie")]
	[Prefab("Prefabs/TestMonster/SpaceMeatZombie")]
	[Prefab("Prefabs/TestMonster/ShieldZombie")]
	[Prefab("Prefabs/TestMonster/BomberZombie")]
	[Prefab("Prefabs/TestMonster/JumpZombie")]
	[Prefab("Prefabs/TestMonster/StalkerZombie")]
	static GameObject Monster(string path)
	{
		// The last path segment is the monster's name. "Prefabs/TestMonster/FlyZombie" gives
		// "FlyZombie" and fly true, only "BomberZombie" sets explode, and the other ten names set
		// neither. With no slash, LastIndexOf gives -1 and the whole path is the name.
		string name = path.Substring(path.LastIndexOf('/') + 1);
		return Monster(name, name == "FlyZombie", name == "BomberZombie");
	}

	/// <summary>
	/// Fifteen light prefab paths share one builder, and the object is named by the last segment,
	/// so ".../map_light/map2_3" gives "map2_3".
	/// </summary>
	[Prefab("3d_bg/all_map/better_light/map_light/map1_1")]
	[Prefab("3d_bg/all_map/better_light/map_light/map1_2")]
	[Prefab("3d_bg/all_map/better_light/map_light/map1_3")]
	[Prefab("3d_bg/all_map/better_light/map_light/map2_1")]
	[Prefab("3d_bg/all_map/better_light/map_light/map2_2")]
	[Prefab("3d_bg/all_map/better_light/map_light/map2_3")]
	[Prefab("3d_bg/all_map/better_light/map_light/map3_1")]
	[Prefab("3d_bg/all_map/better_light/map_light/map3_2")]
	[Prefab("3d_bg/all_map/better_light/map_light/map3_3")]
	[Prefab("3d_bg/all_map/better_light/map_light/map4_1")]
	[Prefab("3d_bg/all_map/better_light/map_light/map4_2")]
	[Prefab("3d_bg/all_map/better_light/map_light/map4_3")]
	[Prefab("3d_bg/all_map/better_light/map_light/map5_1")]
	[Prefab("3d_bg/all_map/better_light/map_light/map5_2")]
	[Prefab("3d_bg/all_map/better_light/map_light/map5_3")]
	static GameObject MapLight(string path) { return Go(path.Substring(path.LastIndexOf('/') + 1)); }

	/// A monster: root (mover, rigidbody, action data), "Head"/"Body" colliders to shoot, a model with the clips whose
	/// events drive the AI ("<time>:<event>[:<argument>]"), shoot points with a bullet, and an explosion.
	static GameObject Monster(string name, bool fly, bool explode)
	{
		GameObject root = Go(name);
		Add<Rigidbody>(root);
		ground_zom_mover m = Add<ground_zom_mover>(root);
		m.monsterActionMgr = Add<MonsterActionMgrScript>(root);
		m.zombie_data = new zombie_data_class();
		m.zombie_combo_check = new zombie_combo_check_class();
		m.zombie_data.head = Go("Head", root.transform, 0, 1.7f);
		Add<SphereCollider>(m.zombie_data.head).radius = 0.25f;
		m.zombie_data.body = Go("Body", root.transform, 0, 0.9f);
		Add<BoxCollider>(m.zombie_data.body).size = new Vector3(0.8f, 1, 0.5f);
		// Both hit parts go on layer "3d" with the tag "Monster1". Host.Show lists every active,
		// enabled collider on that layer that projects in front of the camera and inside the
		// screen, so an on-screen monster shows up as a Head target and a Body target.
		foreach (GameObject part in new[] { m.zombie_data.head, m.zombie_data.body }) { part.layer = LayerMask.NameToLayer("3d"); part.tag = "Monster1"; }
		GameObject model = Go("Model", root.transform);
		// The chained assignment makes the one Animation both the mover's zombie_animation and the
		// a that every Clip call below fills.
		Animation a = m.zombie_animation = Add<Animation>(model);
		m.aniplayer = Add<ground_zom_aniplayer>(model);
		// The animation player and the mover hold references to each other.
		m.aniplayer.zom_mover = m;
		m.aniplayer.shot_ready_eff = Add<eff_play>(model.transform, "ShotReady");
		Add<MeshRenderer>(m.aniplayer.shot_ready_eff.gameObject);
		// Clip lengths are in seconds, and each end event is timed at its clip's length. For
		// example, attack1 lasts 1.2 s, with ani_end at 1.2 and melee_attack at 0.6, halfway.
		Clip(a, "spawn2", 1, "1:ani_end");
		Clip(a, "walk1", 1, "0:ani_move_start:12,3", "1:ani_move_stop", "1:ani_end");
		Clip(a, "back1", 1, "0:ani_move_start:6,2", "1:ani_move_stop", "1:ani_end");
		Clip(a, "attack1", 1.2f, "0:ani_move_stop", "0.6:melee_attack:left_attack", "1.2:ani_end");
		Clip(a, "range_attack1", 1.2f, "0:ani_move_stop", "0.3:shot_ready", "0.6:range_attack:right_attack", "1.2:ani_end");
		// The hurt_blend clips carry no events, so unlike the five hurt clips on the next line
		// they send no ani_end.
		foreach (string c in new[] { "hurt_blend1", "hurt_blend2", "hurt_blend3" }) Clip(a, c, 0.5f);
		foreach (string c in new[] { "hurt", "hurt_big1", "hurt_middle1", "hurt_middle2", "hurt_middle3" }) Clip(a, c, 0.5f, "0.5:ani_end");
		// Every death clip stops movement at 0, sends dead_start at 0.2 and sends dead_end at its
		// 1.5 s length.
		foreach (string c in new[] { "dead", "dead_big1", "dead_middle1", "dead_middle2", "dead_normal1", "dead_normal2" }) Clip(a, c, 1.5f, "0:ani_move_stop", "0.2:dead_start", "1.5:dead_end");
		m.ShootPosition1 = Go("ShootPosition1", root.transform, 0.3f, 1.5f, 0.5f).transform;
		m.ShootPosition2 = Go("ShootPosition2", root.transform, 0, 1.7f, 0.5f).transform;
		// One MonsterBullet object serves as both Bullet1 and Bullet2, and its script gets speed 8
		// and damege 5.
		GameObject bullet = Go("MonsterBullet");
		MonsterBulletScript b = Add<MonsterBulletScript>(bullet);
		b.bulletAnimation = Add<Animation>(bullet);
		b.speed = 8; b.damege = 5;
		Add<SphereCollider>(bullet).radius = 0.3f;
		// With an enabled collider on layer "3d", the bullet is also listed as a target by
		// Host.Show whenever it is active and on screen.
		bullet.layer = LayerMask.NameToLayer("3d"); bullet.tag = "MonsterBullet";
		m.Bullet1 = m.Bullet2 = bullet.transform;
		m.Explosion = Go("Explosion").transform;
		// fly and explode come from the name check in the path overload; IsBackPatten is true for
		// every monster.
		m.IsOtherZombie = fly; m.IsExplosion = explode; m.IsBackPatten = true;
		return root;
	}

	static void Clip(Animation a, string name, float length, params string[] events)
	{
		AnimationClip c = new AnimationClip { name = name, length = length };
		foreach (string e in events)
		{
			// A count of 3 keeps any further colons inside the argument.
			// "0.6:range_attack:right_attack" gives time 0.6, name range_attack and argument
			// right_attack, and "0:ani_move_start:12,3" keeps "12,3" whole. Each event needs at
			// least "time:name"; with no colon, p[1] is out of range.
			string[] p = e.Split(new[] { ':' }, 3);
			// Invariant parsing reads "0.6" the same way under any culture, and a two-part event
			// gets a null stringParameter.
			c.AddEvent(new AnimationEvent { time = float.Parse(p[0], System.Globalization.CultureInfo.InvariantCulture), functionName = p[1], stringParameter = p.Length > 2 ? p[2] : null });
		}
		// The clip is registered under its own name, so "spawn2" here is the name the respawn
		// point's list uses.
		a.AddClip(c, name);
	}
}
