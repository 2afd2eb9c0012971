/*
 * Builds a table of gun settings from an XML text asset under Resources, keyed by each gun's
 * trimmed NAME. Start looks up the GameSystemMgr object's GameSystemMgrScript and then loads the
 * "gundata" asset, so the table is filled on the component's first frame. Each child of the GUNZ
 * root becomes one CGun, and a tag missing from an entry leaves that CGun field at its default.
 * Any exception stops the load and is logged, and the guns added before it stay in the table.
 */
using UnityEngine;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;
using System;

public class GunDataMgr : MonoBehaviour 
{
	// private
	Dictionary<string,CGun> gunDatas = null;
	
	GameSystemMgrScript systemMgr = null;

	void Start () 
	{
		systemMgr = GameObject.Find("GameSystemMgr").GetComponent<GameSystemMgrScript>();
		LoadGunData("gundata");
	}	
	void Update () 
	{
			
	}

	//↓xmlデータ読み込み
	public void LoadGunData(string path)
	{
		// Every call starts from a new, empty dictionary, so reloading drops the guns read
		// earlier.
		gunDatas = new Dictionary<string, CGun>();
		
		try
		{
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, external entities or DTDs that the XML refers to are not fetched
			// while parsing.
			xmlDoc.XmlResolver = null;
			// path is relative to Resources/xmldata; a missing asset leaves texAsset null, and the
			// next line throws a NullReferenceException that the catch below logs.
			TextAsset texAsset = (Resources.Load	("xmldata/" + path) as TextAsset);
			xmlDoc.LoadXml(texAsset.text);

			XmlNode xmlroot = xmlDoc.SelectSingleNode("GUNZ");
			XmlNodeList cgunz = xmlroot.ChildNodes;
			
			foreach (XmlNode gunData in cgunz)
			{
				CGun gun = new CGun();
				// buffer becomes the dictionary key; an entry with no NAME keeps it empty, so its
				// key is "".
				string buffer = string.Empty;
				string column = string.Empty;

				XmlNode item = gunData.SelectSingleNode("NAME");
				if(item != null)
				{
					column = item.InnerText;
					gun.m_GunName = column.Trim();
					buffer = gun.m_GunName;
				}

				item = gunData.SelectSingleNode("NUMBER");
				if(item != null)
				{
					column = item.InnerText;
					gun.m_Number = Convert.ToInt32(column.Trim());
				}

				item = gunData.SelectSingleNode("PERKLEVEL");
				if(item != null)
				{
					column = item.InnerText;
					gun.m_PerkLevel = Convert.ToInt32(column.Trim());
				}

				item = gunData.SelectSingleNode("GUNSTATE");
				if(item != null)
				{
					column = item.InnerText;
					// Unknown state text falls back to NORMAL, and unknown GUNTYPE text below
					// falls back to HANDGUN.
					switch(column.Trim())
					{
					case "NORMAL": gun.m_GunState = CGun.GunState.NORMAL; break;
					case "RELOAD": gun.m_GunState = CGun.GunState.RELOAD; break;
					default: gun.m_GunState = CGun.GunState.NORMAL; break;
					}
				}
				
				item = gunData.SelectSingleNode("GUNTYPE");
				if(item != null)
				{
					column = item.InnerText;
					switch(column.Trim())
					{
					case "HANDGUN": gun.m_GunType = CGun.GunType.HANDGUN; break;
					case "AUTOMATIC": gun.m_GunType = CGun.GunType.AUTOMATIC; break;
					case "SHOTGUN": gun.m_GunType = CGun.GunType.SHOTGUN; break;
					case "SNIPERRIFLE": gun.m_GunType = CGun.GunType.SNIPERRIFLE; break;
					default: gun.m_GunType = CGun.GunType.HANDGUN; break;
					}
				}

				item = gunData.SelectSingleNode("INFINITY");
				if(item != null)
				{
					column = item.InnerText;
					// Matching is exact after trimming: only "false" gives false, so "False" or
					// "0" yields true.
					switch(column.Trim())
					{
					case "true": gun.m_Infinity = true; break;
					case "false": gun.m_Infinity = false; break;
					default: gun.m_Infinity = true; break;
					}
				}

				item = gunData.SelectSingleNode("BULLETCOUNT");
				if(item != null)
				{
					column = item.InnerText;
					gun.m_BulletCount = Convert.ToInt32(column.Trim());
				}
				
				item = gunData.SelectSingleNode("MAXBULLETCOUNT");
				if(item != null)
				{
					column = item.InnerText;
					gun.m_MaxBulletCount = Convert.ToInt32(column.Trim());
				}
				
				item = gunData.SelectSingleNode("HAVEBULLETCOUNT");
				if(item != null)
				{
					column = item.InnerText;
					gun.m_HaveBulletCount = Convert.ToInt32(column.Trim());
				}
				
				item = gunData.SelectSingleNode("DAMEGE");
				if(item != null)
				{
					column = item.InnerText;
					gun.m_Damege = Convert.ToInt32(column.Trim());
				}

				item = gunData.SelectSingleNode("RELOADDELEY");
				if(item != null)
				{
					column = item.InnerText;
					// Decimal values parse with the invariant culture, so "0.5" reads as 0.5
					// whatever the device locale; the integer fields above use Convert.ToInt32,
					// which parses with the current culture.
					gun.m_ReloadDeley = (float)Convert.ToDouble(column.Trim(), CultureInfo.InvariantCulture);
				}
			
				item = gunData.SelectSingleNode("GUNSHOTDELEY");
				if(item != null)
				{
					column = item.InnerText;
					gun.m_GunShotDeley = (float)Convert.ToDouble(column.Trim(), CultureInfo.InvariantCulture);
				}
			
				item = gunData.SelectSingleNode("GUNREBOUND");
				if(item != null)
				{
					column = item.InnerText;
					gun.m_GunRebound = (float)Convert.ToDouble(column.Trim(), CultureInfo.InvariantCulture);
				}
				
				// Dictionary.Add throws ArgumentException on a repeated name; the catch logs it,
				// and no later guns are read.
				gunDatas.Add (buffer, gun);
			}
		}
		catch(Exception ex)
		{
			Debug.LogError(ex);
		}
	}
}
