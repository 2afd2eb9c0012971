using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Loads monster definitions from Resources/xmldata into monsterDataMap, keyed by the trimmed NAME
/// text.
/// </summary>
public class MonsterDataMgr : MonoBehaviour
{
	public Dictionary<string,MonsterData> monsterDataMap = null;
	
	public struct MonsterData
	{
		public string name;
		public MonsterStatusScript.MonsterGravitation monsterGravitationType;
		public int life;
		public int bashGauge;
		public float speed;
		public int damege;
		public string moviePatten;
		public string attackPatten;
		public string backPatten;
	};
	
	// Use this for initialization
	void Start ()
	{
		LoadMonsterData("monsterdata");
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void LoadMonsterData2(string path)
	{
		XmlDocument doc = new XmlDocument();
		doc.XmlResolver = null;
		TextAsset texAsset = (Resources.Load	("xmldata/" + path) as TextAsset);
		doc.LoadXml(texAsset.text);
		
		XmlNodeList bossClass = doc.ChildNodes;

		for(int i = 0; i < bossClass.Count; i++)
		{
			XmlNodeList monsters = bossClass[i].ChildNodes;
			for(int j = 0; j < monsters.Count; j++)
			{
				XmlNodeList monstersInStage = monsters[j].ChildNodes;
				for(int z = 0; z < monstersInStage.Count; z++)
				{

				}
			}
		}
	}

	public void LoadMonsterData(string path)
	{
		// The map is replaced on every call and is null until Start has run.
		monsterDataMap = new Dictionary<string, MonsterData>();
		
		try
		{
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, external DTDs or entities are not fetched.
			xmlDoc.XmlResolver = null;
			TextAsset texAsset = (Resources.Load("xmldata/" + path) as TextAsset);
			xmlDoc.LoadXml(texAsset.text);
			
			XmlNode xmlroot = xmlDoc.SelectSingleNode("MONSTERS");
			// Only element children are returned, so comments under MONSTERS are skipped. A
			// missing MONSTERS root throws, the catch logs it, and the map stays empty.
			XmlNodeList monsterNodes = xmlroot.SelectNodes("*");
			foreach (XmlNode monsterNode in monsterNodes)
			{
				// Missing elements keep the struct defaults: null strings, zero numbers and the
				// enum's zero value.
				MonsterData monsterData = new MonsterData();
				string buffer = string.Empty;
				string column = string.Empty;
				
				// A monster without NAME goes under the empty key. A duplicate key makes Add
				// throw, so only the monsters before it are kept.
				XmlNode item = monsterNode.SelectSingleNode("NAME");
				if(item != null)
				{
					column = item.InnerText;
					monsterData.name = column.Trim();
					buffer = monsterData.name;
				}
				
				item = monsterNode.SelectSingleNode("GRAVITATIONTYPE");
				if(item != null)
				{
					column = item.InnerText;
					// Unknown text falls back to NORMAL.
					switch(column.Trim())
					{
					case "NORMAL": monsterData.monsterGravitationType = MonsterStatusScript.MonsterGravitation.NORMAL; break;
					case "FLY": monsterData.monsterGravitationType = MonsterStatusScript.MonsterGravitation.FLY; break;
					case "DONTMOVE": monsterData.monsterGravitationType = MonsterStatusScript.MonsterGravitation.DONTMOVE; break;
					default: monsterData.monsterGravitationType = MonsterStatusScript.MonsterGravitation.NORMAL; break;
					}
				}
				
				item = monsterNode.SelectSingleNode("LIFE");
				if(item != null)
				{
					column = item.InnerText;
					monsterData.life = Convert.ToInt32(column.Trim());
				}
				
				item = monsterNode.SelectSingleNode("BASHGAUGE");
				if(item != null)
				{
					column = item.InnerText;
					monsterData.bashGauge = Convert.ToInt32(column.Trim());
				}
				item = monsterNode.SelectSingleNode("SPEED");
				if(item != null)
				{
					column = item.InnerText;
					// Invariant culture makes "1.5" parse the same under any system locale.
					monsterData.speed = (float)Convert.ToDouble(column.Trim(), CultureInfo.InvariantCulture);
				}						
				item = monsterNode.SelectSingleNode("DAMEGE");
				if(item != null)
				{
					column = item.InnerText;
					monsterData.damege = Convert.ToInt32(column.Trim());
				}	
				item = monsterNode.SelectSingleNode("MOVIEPATTEN");
				if(item != null)
				{
					column = item.InnerText;
					monsterData.moviePatten = column.Trim();
				}
				item = monsterNode.SelectSingleNode("ATTACKPATTEN");
				if(item != null)
				{
					column = item.InnerText;
					monsterData.attackPatten = column.Trim();
				}
				item = monsterNode.SelectSingleNode("BACKPATTEN");
				if(item != null)
				{
					column = item.InnerText;
					monsterData.backPatten = column.Trim();
				}
				
				// The struct is copied into the map, so editing a value read back from it does not
				// change the stored entry.
				monsterDataMap.Add (buffer, monsterData);
			}
		}
		catch(Exception ex)
		{
			Debug.LogError(ex);
		}
	}
}
