/*
 * Supplies monster spawn lists wave by wave, either from a stage text file under
 * Resources/missions or, when EasySave's NowStage is 0, from a generator that grows harder each
 * time it is called. LoadMissionData parses the file into one queue of RespawnMonsterData per
 * start…end block, numbered from 0 in file order, and records every monster name it reads in a
 * set. GetWaveData then hands out those queues by 1-based wave number, GetMaxWaveCount reports how
 * many blocks were read, and GetMonsterNames exposes the name set. Awake creates the name set and
 * the random queue, so it must run before loading or generating.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class MissionDataMgrScript : MonoBehaviour 
{
	/// <summary>
	/// Column positions within a data line. The parser compares its field counter against these
	/// values, so fields in the file must come in the order name, level, respawn time.
	/// </summary>
	public enum RespawnMonsterDataCount
	{
		MONSTERNAME,
		MONSTERLEVEL,
		RESPAWNTIME,
	}

	public struct RespawnMonsterData
	{
		public string monsterName;
		public int monsterLevel;
		public float respawnTime;
	}
	/// <summary>
	/// Record the parser is building. As a field it keeps values from the previous line, and from
	/// earlier loads, for any column a line does not supply; Enqueue stores a copy of the struct.
	/// </summary>
	private RespawnMonsterData respawnMonsterData;
	/// <summary>
	/// Wave index (0-based, in file order) to that wave's spawn queue; it stays null until
	/// LoadMissionData reads a file.
	/// </summary>
	private Dictionary<int, Queue<RespawnMonsterData>> missionData = null;
	/// <summary>
	/// Grows across calls: LoadMissionData adds names to it but never clears it.
	/// </summary>
	private HashSet<string> monsterNames = null;	// リソースチェックで使う

	void Awake () 
	{
		monsterNames = new HashSet<string>();
		// randomMonsterDataのInit
		randomMonsterData = new Queue<MissionDataMgrScript.RespawnMonsterData>();
	}	
	void Update () 
	{
	}
	
	public void LoadMissionData(string name)
	{
		// "0" loads nothing and leaves missionData as it was, which is null on a first call.
		if(name == "0")
		{
			return;
		}
		missionData = new Dictionary<int, Queue<RespawnMonsterData>>();
		Queue<RespawnMonsterData> buffer = new Queue<RespawnMonsterData>();

		TextAsset texAsset;
		// A missing asset leaves texAsset null, and the next line throws NullReferenceException;
		// nothing here catches it.
		texAsset = (Resources.Load("missions/stage_" + name) as TextAsset);
		string sr = texAsset.text;
		string stem = string.Empty;
		int nowLine = 0;
		int nowMissionData = 0;
		// True right after a start or end marker, so the newline ending that marker line does not
		// enqueue a record; appending any other character clears it.
		bool addMonsterData = false;
		
		for(int i = 0; i < sr.Length; i++)
		{
			// 改行コードだった場合パス
			if(sr[i] == '\r')
			{
				continue;
			}
			
			// 一つのステージデータをロードしたらロードを始める
			if (stem == "start")
			{
				// This check runs on the character after "start" was completed. The marker line's
				// own newline first resets the buffer, then finds addMonsterData already true.
				buffer = new Queue<MissionDataMgrScript.RespawnMonsterData>();
				stem = string.Empty;
				addMonsterData = true;
			}
			
			// ','もしくは'\n'があった場合１行ぶんのデータを読み込んだことになる
			if(sr[i] == ',')
			{
				// A field is stored only when a comma follows it, so every column needs a trailing
				// comma, the last one included. Example: "Zombie,3,1.5," sets name Zombie, level 3
				// and respawn 1.5. With "Zombie,3,1.5" the 1.5 is dropped at the newline, and
				// respawnTime keeps its earlier value.
				switch(nowLine)
				{
				case (int)MissionDataMgrScript.RespawnMonsterDataCount.MONSTERNAME: 
					respawnMonsterData.monsterName = stem;
					monsterNames.Add(respawnMonsterData.monsterName);
					break;
				case (int)MissionDataMgrScript.RespawnMonsterDataCount.MONSTERLEVEL: 
					respawnMonsterData.monsterLevel = System.Convert.ToInt32(stem); break;
				case (int)MissionDataMgrScript.RespawnMonsterDataCount.RESPAWNTIME: 
					respawnMonsterData.respawnTime = (float)System.Convert.ToDouble(stem, System.Globalization.CultureInfo.InvariantCulture); break;
				// A fourth or later column is ignored.
				default:
					break;
				}
				nowLine ++;
				stem = string.Empty;
			}
			else
			{
				// The newline enqueues the record built so far, then restarts column counting at
				// the name field. A last record with no newline after it is not enqueued.
				if(sr[i] == '\n')
				{
					if(!addMonsterData)
					{
						buffer.Enqueue(respawnMonsterData);	
					}
					nowLine = 0;
					stem = string.Empty;
				}
				else
				{
					stem += sr[i];
					addMonsterData = false;
				}
				
				// 一つのステージデータの終わりまでを読み込んだら"end"のフラグを立てる
				if (stem == "end")
				{
					// This runs as soon as the letters e, n, d have been read and stores the
					// current block under the next wave index: the first block becomes key 0, the
					// second key 1.
					missionData.Add(nowMissionData,buffer);
					nowMissionData ++;
					stem = string.Empty;
					addMonsterData = true;
				}
			}
		}
	}
	
	// 現在のWaveをオーバーロードした際に、ミッションデータオーバーする可能性があるので対応
	private int randomRespawnCount = 1;
	// 戻り値を作るために必要なやつ
	private Queue<RespawnMonsterData> randomMonsterData;
	
	/// <param name="count">現在のWaveカウント</param>
	public Queue<RespawnMonsterData> GetWaveData(int count)
	{
		// In random mode the count argument is ignored.
		if(EasySave.loadInt("NowStage") == 0)
		{
			// Each generated wave reuses this one queue, clearing and refilling it here, so a
			// caller must be finished with the previous result before calling again.
			randomMonsterData.Clear();
			// ひとWaveあたり15体のモンスターがでる
			for (int i = 0; i < 15; i++)
			{
				// Every generated entry gets level randomRespawnCount and a respawn time of 1.0.
				RespawnMonsterData  respawnMonsterData = new MissionDataMgrScript.RespawnMonsterData();
				// 難易度を算出
				int rand = UnityEngine.Random.Range(0,randomRespawnCount);
				// Integer Random.Range excludes its upper bound, so the tier is
				// 0..randomRespawnCount-1. The first generated wave rolls only tier 0. The third
				// rolls 0, 1 or 2, at level 3. From the fifteenth wave on, the roll can exceed 13
				// and land in default.
				switch (rand)
				{
				case 0:
					// Picks one of three variants; the Random.Range(0,2) rolls in the tiers below
					// pick between two.
					switch(UnityEngine.Random.Range(0,3))
					{
					case 0:
						respawnMonsterData.monsterName = "PeopleZombieNormal1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					case 1:
						respawnMonsterData.monsterName = "PeopleZombieNormal2_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					case 2:
						respawnMonsterData.monsterName = "PeopleZombieNormal3_H_2";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					default:
						respawnMonsterData.monsterName = "PeopleZombieNormal1_H_2";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					}
					break;
				case 1:
					switch(UnityEngine.Random.Range(0,3))
					{
					case 0:
						respawnMonsterData.monsterName = "PeopleZombieSlow1_S_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					case 1:
						respawnMonsterData.monsterName = "PeopleZombieSlow2_S_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					case 2:
						respawnMonsterData.monsterName = "PeopleZombieSlow3_S_2";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					default:
						respawnMonsterData.monsterName = "PeopleZombieSlow1_S_2";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					}
					break;
				case 2:
					switch(UnityEngine.Random.Range(0,3))
					{
					case 0:
						respawnMonsterData.monsterName = "PeopleZombieFast1_W_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					case 1:
						respawnMonsterData.monsterName = "PeopleZombieFast2_W_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					case 2:
						respawnMonsterData.monsterName = "PeopleZombieFast3_W_2";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					default:
						respawnMonsterData.monsterName = "PeopleZombieFast1_W_2";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					}
					break;
				case 3:
					// Every variant of this tier spawns the same monster name.
					switch(UnityEngine.Random.Range(0,2))
					{
					case 0:
						respawnMonsterData.monsterName = "FlyZombie_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					case 1:
						respawnMonsterData.monsterName = "FlyZombie_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					default:
						respawnMonsterData.monsterName = "FlyZombie_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					}
					break;
				case 4:
					switch(UnityEngine.Random.Range(0,2))
					{
					case 0:
						respawnMonsterData.monsterName = "JumpZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					case 1:
						respawnMonsterData.monsterName = "JumpZombie2_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					default:
						respawnMonsterData.monsterName = "JumpZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					}
					break;
				case 5:
					switch(UnityEngine.Random.Range(0,2))
					{
					case 0:
						respawnMonsterData.monsterName = "SpaceMeatZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					case 1:
						respawnMonsterData.monsterName = "SpaceMeatZombie2_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					default:
						respawnMonsterData.monsterName = "SpaceMeatZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					}
					break;
				case 6:
					switch(UnityEngine.Random.Range(0,2))
					{
					case 0:
						respawnMonsterData.monsterName = "ShieldZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					case 1:
						respawnMonsterData.monsterName = "ShieldZombie2_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					default:
						respawnMonsterData.monsterName = "ShieldZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					}
					break;
				case 7:
					switch(UnityEngine.Random.Range(0,2))
					{
					case 0:
						respawnMonsterData.monsterName = "BomberZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					case 1:
						respawnMonsterData.monsterName = "BomberZombie2_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					default:
						respawnMonsterData.monsterName = "BomberZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					}
					break;
				case 8:
					switch(UnityEngine.Random.Range(0,2))
					{
					case 0:
						respawnMonsterData.monsterName = "StalkerZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					case 1:
						respawnMonsterData.monsterName = "StalkerZombie2_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					default:
						respawnMonsterData.monsterName = "StalkerZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					}
					break;
				case 9:
					switch(UnityEngine.Random.Range(0,2))
					{
					case 0:
						respawnMonsterData.monsterName = "BigPeopleZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					case 1:
						respawnMonsterData.monsterName = "BigPeopleZombie2_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					default:
						respawnMonsterData.monsterName = "BigPeopleZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					}
					break;
				case 10:
					switch(UnityEngine.Random.Range(0,2))
					{
					case 0:
						respawnMonsterData.monsterName = "SolderZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					case 1:
						respawnMonsterData.monsterName = "SolderZombie2_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					default:
						respawnMonsterData.monsterName = "SolderZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					}
					break;
				case 11:
					switch(UnityEngine.Random.Range(0,2))
					{
					case 0:
						respawnMonsterData.monsterName = "SpaceThinZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					case 1:
						respawnMonsterData.monsterName = "SpaceThinZombie2_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					default:
						respawnMonsterData.monsterName = "SpaceThinZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					}
					break;
				case 12:
					switch(UnityEngine.Random.Range(0,2))
					{
					case 0:
						respawnMonsterData.monsterName = "SpaceLongZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					case 1:
						respawnMonsterData.monsterName = "SpaceLongZombie2_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					default:
						respawnMonsterData.monsterName = "SpaceLongZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					}
					break;
				case 13:
					switch(UnityEngine.Random.Range(0,2))
					{
					case 0:
						respawnMonsterData.monsterName = "SpaceFatZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					case 1:
						respawnMonsterData.monsterName = "SpaceFatZombie2_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					default:
						respawnMonsterData.monsterName = "SpaceFatZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					}
					break;
				// Rolls of 14 and above reuse the tier 13 monsters.
				default:
					switch(UnityEngine.Random.Range(0,2))
					{
					case 0:
						respawnMonsterData.monsterName = "SpaceFatZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					case 1:
						respawnMonsterData.monsterName = "SpaceFatZombie2_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					default:
						respawnMonsterData.monsterName = "SpaceFatZombie1_H_1";
						respawnMonsterData.monsterLevel = randomRespawnCount;
						respawnMonsterData.respawnTime = 1.0f;
						break;
					}
					break;
				}
				randomMonsterData.Enqueue(respawnMonsterData);
			}
			// randomRespawnCount starts at 1 and rises once per generated wave, so the next wave
			// gets one more possible tier and one more level. It counts calls, not the count
			// argument.
			randomRespawnCount ++;
			
			return randomMonsterData;	
		}
		// count is a 1-based wave number, so count 1 returns key 0. A count of 0, or one above
		// GetMaxWaveCount, throws KeyNotFoundException. If no file was loaded, missionData is null
		// and this throws NullReferenceException.
		return missionData[count-1];
	}
	
	/// <summary>
	/// ミッションのMAXWaveカウント
	/// </summary>
	public int GetMaxWaveCount()
	{
		// Number of start…end blocks read by the last LoadMissionData; throws
		// NullReferenceException if no file has been loaded.
		return missionData.Count;
	}

	public HashSet<string> GetMonsterNames()
	{
		// Returns the set itself, not a copy, and names from generated waves are not in it.
		return monsterNames;
	}
}
