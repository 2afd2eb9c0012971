/*
 * Loads the gun table for a game scene from a comma-separated text resource and passes it to the
 * scene's game system. Start reads xmldata/guns into GunsData, GunsDatas and the per-type name
 * lists, then calls gameSystem.InitGuns, so InitGuns sees filled tables. Instance() shares one
 * component, finding or creating it, but a created one has no gameSystem assigned. LoadGunData can
 * afterwards add or overwrite a single gun from an XML resource.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using System.IO;
using System.Xml;
using System.Globalization;

public class XMLLoadInGame : MonoBehaviour {

	private static XMLLoadInGame XMLLoadBase = null;

	public CGun[] GunsData;

	public string[] ItemName;
	public string[] HandGunName;
	public string[] AutoMaticName;
	public string[] SniperiFileName;
	public string[] ShotGunName;

	public Dictionary<string, CGun> GunsDatas;
	/// <summary>
	/// Must be assigned before Start runs, because Start calls through it.
	/// </summary>
	public GameSystemMgrScript gameSystem;

	public static XMLLoadInGame Instance() {
		if( XMLLoadBase == null ) {
			XMLLoadBase = FindObjectOfType( typeof(XMLLoadInGame) ) as XMLLoadInGame;
			if( XMLLoadBase == true ) {
				XMLLoadBase.Init();
			}
			
			if( XMLLoadBase == null ) {
				GameObject obj = new GameObject( "XMLLoadInGame" );
				XMLLoadBase = obj.AddComponent( "XMLLoadInGame" ) as XMLLoadInGame;
				XMLLoadBase.Init();
			}
		}
		return XMLLoadBase;
	}

	private void Init() {
	}

	// Use this for initialization
	void Start () {
		// The order matters: InitGuns runs only after LoadText has built the tables.
		LoadText( "xmldata/guns" );
		gameSystem.InitGuns();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	StringReader GetReader( string path ) {
        TextAsset txtFile = (Resources.Load( path, typeof(TextAsset) ) as TextAsset);
        string txtData = txtFile.text;
		
		return new StringReader( txtData );
	}

	/// <summary>
	/// Each non-empty line of the form
	/// name,currency,price,medal,perklevel,type,maxbullets,havebullets,damage,reloaddelay,shotdelay
	/// becomes a CGun. It is stored by row in GunsData and under name_perklevel in GunsDatas, where
	/// a duplicate key makes Add throw.
	/// </summary>
	public void LoadText( string _path ) {

		GunsDatas = new Dictionary<string, CGun>();

		TextAsset txtFile = (Resources.Load( _path, typeof(TextAsset) ) as TextAsset);
		string txtData = txtFile.text;
		// The CR/LF split with empty entries removed leaves exactly one entry per data row.
		string[] lines = txtData.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
		string workstring = string.Empty;

		string str = string.Empty;
		int count = 0;
		
		foreach( string st in lines ) {
			count++;
		}
		
		GunsData = new CGun[ count ];
		
		count = 0;
		string[] work;//가져온 데이터
		string[] gunsize;

		// At most 100 names per gun type fit in these scratch lists.
		string[] handsize = new string[100];
		string[] autosize = new string[100];
		string[] shotsize = new string[100];
		string[] sniersize = new string[100];

		int handcount = 0;
		int autocount = 0;
		int snierscount = 0;
		int shotcount = 0;

		string handGunName = string.Empty;
		string AutoGunName = string.Empty;
		string ShotGunName = string.Empty;
		string SniperGunName = string.Empty;

		foreach( string st in lines ) {
			CGun m_gun = new CGun();
			work = st.Split(","[0]);
			m_gun.m_GunName = work[0];
			str = string.Empty + work[0];
			
			switch( work[1] ) {
			case "gold" :
				m_gun.m_Currency = CGun.Currency.gold;
				break;
			case "cash" :
				m_gun.m_Currency = CGun.Currency.cash;
				break;
			default :
				m_gun.m_Currency = CGun.Currency.gold;
				break;
			}
			
			m_gun.m_Price = Convert.ToInt32(work[2]);
			m_gun.m_Medal = Convert.ToInt32(work[3]);
			m_gun.m_PerkLevel = Convert.ToInt32(work[4]);
			
			switch( work[5] ) {
			case "HANDGUN" :
				m_gun.m_GunType = CGun.GunType.HANDGUN;
				// A name is listed only when it differs from the previous row of the same type.
				// The rows for one gun's perk levels must be adjacent for it to be listed once.
				if( m_gun.m_GunName != handGunName ) {
					handGunName = string.Empty + m_gun.m_GunName;
					handsize[handcount] = string.Empty + m_gun.m_GunName;
					handcount++;
				}
				break;
			case "AUTOMATIC" :
				m_gun.m_GunType = CGun.GunType.AUTOMATIC;
				if( m_gun.m_GunName != AutoGunName ) {
					AutoGunName = string.Empty + m_gun.m_GunName;
					autosize[autocount] = string.Empty + m_gun.m_GunName;
					autocount++;
				}
				break;
			case "SHOTGUN" :
				m_gun.m_GunType = CGun.GunType.SHOTGUN;
				if( m_gun.m_GunName != ShotGunName ) {
					ShotGunName = string.Empty + m_gun.m_GunName;
					shotsize[shotcount] = string.Empty + m_gun.m_GunName;
					shotcount++;
				}
				break;
			case "SNIPERRIFLE" :
				m_gun.m_GunType = CGun.GunType.SNIPERRIFLE;
				if( m_gun.m_GunName != SniperGunName ) {
					SniperGunName = string.Empty + m_gun.m_GunName;
					sniersize[snierscount] = string.Empty + m_gun.m_GunName;
					snierscount++;
				}
				break;
			default :
				// Unknown types become HANDGUN without being added to any list.
				m_gun.m_GunType = CGun.GunType.HANDGUN;
				break;
			}
			
			m_gun.m_MaxBulletCount = Convert.ToInt32(work[6]);
			// Each gun starts with a full magazine, because BulletCount copies MaxBulletCount.
			m_gun.m_BulletCount = m_gun.m_MaxBulletCount;
			m_gun.m_HaveBulletCount = Convert.ToInt32(work[7]);
			m_gun.m_Damege = Convert.ToInt32(work[8]);
			m_gun.m_ReloadDeley = (float)Convert.ToDouble(work[9], CultureInfo.InvariantCulture);
			m_gun.m_GunShotDeley = (float)Convert.ToDouble(work[10], CultureInfo.InvariantCulture);
			
			GunsData[count] = m_gun;
			str = str + "_" + m_gun.m_PerkLevel;
			GunsDatas.Add(str, m_gun);
			count++;
		}
		
		HandGunName = new string [ handcount ];
		AutoMaticName = new string [ autocount ];
		SniperiFileName = new string [ snierscount ];
		// The this. prefix is needed because the local ShotGunName hides the field.
		this.ShotGunName = new string [ shotcount ];
		for (int i = 0; i < handcount; i++) {
			HandGunName[i] = handsize[i];
		}
		for (int i = 0; i < autocount; i++) {
			AutoMaticName[i] = autosize[i];
		}
		for (int i = 0; i < shotcount; i++) {
			this.ShotGunName[i] = shotsize[i];
		}
		for (int i = 0; i < snierscount; i++) {
			SniperiFileName[i] = sniersize[i];
		}
	}
	
	/// <summary>
	/// Builds one CGun from an XML resource's elements, with later duplicates overwriting earlier
	/// ones. It then stores the gun with the indexer under name_perklevel, replacing any existing
	/// entry. GunsDatas must already exist, so LoadText has to run first.
	/// </summary>
	public void LoadGunData( string _path ) {
		XmlTextReader reader = new XmlTextReader(GetReader("xmldata/"+_path));
		// With no resolver, external entities and DTDs are not fetched.
		reader.XmlResolver = null;
		CGun gun = new CGun();
		string str = string.Empty;
		string st = string.Empty;
		
		int count = 0;
		
		while( reader.Read() ) {
			switch( reader.Name ) {
			case "NAME" :
				reader.Read();
				gun.m_GunName = reader.Value;
				str = reader.Value;
				// Read() has moved onto the text node, and ReadString() skips the rest of the
				// element's text.
				reader.ReadString();
				str = string.Empty + reader.Value;
				break;
			case "CURRENCY" :
				reader.Read();
				switch( reader.Value ) {
				case "gold" :
					gun.m_Currency = CGun.Currency.gold;
					break;
				case "cash" :
					gun.m_Currency = CGun.Currency.cash;
					break;
				default :
					gun.m_Currency = CGun.Currency.gold;
					break;
				}
				reader.ReadString();
				break;
			case "PRICE" :
				reader.Read();
				gun.m_Price = Convert.ToInt32( reader.Value );
				reader.ReadString();
				break;
			case "PERKLEVEL" :
				reader.Read();
				gun.m_PerkLevel =  Convert.ToInt32(reader.Value) ;
				reader.ReadString();
				break;
			case "GUNSTATE" :
				reader.Read();
				switch( reader.Value ) {
				case "NORMAL" :
					gun.m_GunState = CGun.GunState.NORMAL;
					break;
				case "RELOAD" :
					gun.m_GunState = CGun.GunState.RELOAD;
					break;
				default :
					gun.m_GunState = CGun.GunState.NORMAL;
					break;
				}
				reader.ReadString();
				break;
			case "GUNTYPE" :
				reader.Read();
				// The type words here match the text rows, HANDGUN through SNIPERRIFLE, and
				// unknown ones default to HANDGUN.
				switch( reader.Value ) {
				case "HANDGUN" :
					gun.m_GunType = CGun.GunType.HANDGUN;
					break;
				case "AUTOMATIC" :
					gun.m_GunType = CGun.GunType.AUTOMATIC;
					break;
				case "SHOTGUN" :
					gun.m_GunType = CGun.GunType.SHOTGUN;
					break;
				case "SNIPERRIFLE" :
					gun.m_GunType = CGun.GunType.SNIPERRIFLE;
					break;
				default :
					gun.m_GunType = CGun.GunType.HANDGUN;
					break;
				}
				reader.ReadString();
				break;
			case "INFINITY" :
				reader.Read();
				switch( reader.Value ) {
				case "true" :
					gun.m_Infinity = true;
					break;
				case "false" :
					gun.m_Infinity = false;
					break;
				// Any value other than "false" makes the gun infinite.
				default :
					gun.m_Infinity = true;
					break;
				}
				reader.ReadString();
				break;
			case "BULLETCOUNT" :
				reader.Read();
				gun.m_BulletCount =  Convert.ToInt32(reader.Value) ;
				reader.ReadString();
				break;
			case "MAXBULLETCOUNT" :
				reader.Read();
				gun.m_MaxBulletCount =  Convert.ToInt32(reader.Value) ;
				reader.ReadString();
				break;
			case "HAVEBULLETCOUNT" :
				reader.Read();
				gun.m_HaveBulletCount =  Convert.ToInt32(reader.Value) ;
				reader.ReadString();
				break;
			case "DAMEGE" :
				reader.Read();
				gun.m_Damege =  Convert.ToInt32(reader.Value) ;
				reader.ReadString();
				break;
			case "RELOADDELEY" :
				reader.Read();
				gun.m_ReloadDeley = (float)Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
				reader.ReadString();
				break;
			case "GUNSHOTDELEY" :
				reader.Read();
				gun.m_GunShotDeley =  (float)Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture) ;
				reader.ReadString();
				break;
			case "GUNREBOUND" :
				reader.Read();
				gun.m_GunRebound = (float)Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
				reader.ReadString();
				break;
			}
		}
		// Without NAME and PERKLEVEL elements the key becomes "_0".
		GunsDatas[ gun.m_GunName + "_" + gun.m_PerkLevel ] = gun;
	}
}
