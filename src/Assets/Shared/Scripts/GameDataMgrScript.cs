/*
 * Keeps the score table and the starting gun list. Start builds four gun definitions through
 * InitGuns and looks up an optional system manager. Score entries are score/comment pairs in one
 * list: Load appends lines read from a text file, InsertScore adds one and re-sorts highest first,
 * and Save writes the list back as comma-separated lines. The getters hand out the live lists, so
 * changes callers make appear in later saves.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;

public class GameDataMgrScript : MonoBehaviour
{
	private FileInfo fileInfo;
	private StreamReader reader;
	private StreamWriter writer;
    private GameSystemMgrScript gameSystemMgr;
	
	public GameObject GameSystemObj;
    /// <summary>
    /// Null until Start runs InitGuns.
    /// </summary>
    public ArrayList GunDataList;

    /// <summary>
    /// Load appends here without clearing, so loading the same file twice duplicates every entry.
    /// </summary>
    private ArrayList UserDataList = new ArrayList();
    /// <summary>
    /// The score stays a string and is parsed to a number only inside SortScore.
    /// </summary>
    public struct UserData
    {
        public string score;
        public string comment;

        public UserData( string _score, string _comment )
        {
            score = _score;
            comment = _comment;
        }       
    }

	// Use this for initialization
	void Start () 
	{
        GunDataList = new ArrayList();

        InitGuns();

		// The system object is optional; without it gameSystemMgr stays null.
		if( GameSystemObj )
		{
			gameSystemMgr = GameSystemObj.GetComponent<GameSystemMgrScript>();		
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void Save( string path )
	{
		if( ! File.Exists(Application.persistentDataPath + "/killingfloor"))
		{
			Directory.CreateDirectory(Application.persistentDataPath + "/killingfloor");
		}

        writer = new StreamWriter(path);

        // Each entry becomes one "score,comment" line in the list's current order, e.g. score
        // "1200" and comment "a,b" give "1200,a,b".
        for (int i = 0; i < UserDataList.Count; ++i )
        {
            string str = null;
            str += ((UserData)UserDataList[i]).score;
            str += ',';
            str += ((UserData)UserDataList[i]).comment;

            writer.WriteLine(str);
        }

		writer.Flush();
		writer.Close();
	}
	
	public void Load( string path )
	{
        // A missing file or a malformed line throws and is swallowed below, so loading stops
        // quietly and keeps whatever entries were read before the failure.
        try
        {
            reader = new StreamReader(path);
            if (reader == null) return;

            while (true)
            {
                string _str = null;
                _str = reader.ReadLine();
                if (_str == null) break;

                string _score = null;
                string _comment = null;

                // A limit of 2 splits only at the first comma, so "1200,a,b" yields "1200" and
                // "a,b". A line with no comma gives one element, and words[1] then throws.
                string[] words = _str.Split(new Char[] { ',' }, 2);

                _score = words[0];
                _comment = words[1];

                UserData data = new UserData(_score, _comment);

                UserDataList.Add(data);
            }        
            reader.Close();
        }

        catch (Exception)
        {

        }
	}

    public ArrayList GetUserDataList()
    {
        return UserDataList;
    }

    /// <summary>
    /// Appends first, then re-sorts the whole list, so the new entry ends up at its ranked
    /// position.
    /// </summary>
    public void InsertScore( string score, string comment )
    {
        UserData data = new UserData( score, comment );
        UserDataList.Add(data);

        SortScore();
    }

    public void SortScore()
    {
        for (int i = 0; i < UserDataList.Count; i++)
        {
            for (int j = i + 1; j < UserDataList.Count; j++)
            {
                if (((UserData)UserDataList[i]).score == null ||
                    ((UserData)UserDataList[j]).score == null)
                    break;

                double num1 = Convert.ToDouble(((UserData)UserDataList[i]).score);
                double num2 = Convert.ToDouble(((UserData)UserDataList[j]).score);

                if (num1 < num2)
                {
                    UserData temp = (UserData)UserDataList[i];
                    UserDataList[i] = UserDataList[j];
                    UserDataList[j] = temp;
                }
            }
        }
    }

    /// <summary>
    /// Returns the same list, not a copy.
    /// </summary>
    public ArrayList GetGunDataList()
    {
        return GunDataList;
    }

    /// <summary>
    /// Appends four guns numbered 1 to 4. Only the handgun has m_Infinity set. Calling this again
    /// adds duplicates.
    /// </summary>
    public void InitGuns()
    {
        CGun gun1 = new CGun();

        gun1.m_GunName = "HANDGUN";
        gun1.m_BulletCount = 7;
        gun1.m_Damege = 8;
        gun1.m_GunState = CGun.GunState.NORMAL;
        gun1.m_GunType = CGun.GunType.HANDGUN;
        gun1.m_HaveBulletCount = 999;
        gun1.m_MaxBulletCount = 7;
        gun1.m_Number = 1;
        gun1.m_PerkLevel = 1;
        gun1.m_Infinity = true;
        gun1.m_ReloadDeley = 0.7f;
        gun1.m_GunShotDeley = 0.0f;

        GunDataList.Add(gun1);

        CGun gun2 = new CGun();

        gun2.m_GunName = "Desert Eagle";
        gun2.m_BulletCount = 7;
        gun2.m_Damege = 40;
        gun2.m_GunState = CGun.GunState.NORMAL;
        gun2.m_GunType = CGun.GunType.AUTOMATIC;
        gun2.m_HaveBulletCount = 21;
        gun2.m_MaxBulletCount = 7;
        gun2.m_Number = 2;
        gun2.m_PerkLevel = 1;
        gun2.m_Infinity = false;
        gun2.m_ReloadDeley = 1f;
        gun2.m_GunShotDeley = 0.2f;

        GunDataList.Add(gun2);

        CGun gun3 = new CGun();

        gun3.m_GunName = "M4A1";
        gun3.m_BulletCount = 30;
        gun3.m_Damege = 11;
        gun3.m_GunState = CGun.GunState.NORMAL;
        gun3.m_GunType = CGun.GunType.AUTOMATIC;
        gun3.m_HaveBulletCount = 90;
        gun3.m_MaxBulletCount = 30;
        gun3.m_Number = 3;
        gun3.m_PerkLevel = 1;
        gun3.m_Infinity = false;
        gun3.m_ReloadDeley = 1.5f;
        gun3.m_GunShotDeley = 0.1f;

        GunDataList.Add(gun3);

        CGun gun4 = new CGun();

        gun4.m_GunName = "SMG-1";
        gun4.m_BulletCount = 50;
        gun4.m_Damege = 8;
        gun4.m_GunState = CGun.GunState.NORMAL;
        gun4.m_GunType = CGun.GunType.AUTOMATIC;
        gun4.m_HaveBulletCount = 150;
        gun4.m_MaxBulletCount = 50;
        gun4.m_Number = 4;
        gun4.m_PerkLevel = 1;
        gun4.m_Infinity = false;
        gun4.m_ReloadDeley = 1.2f;
        gun4.m_GunShotDeley = 0.07f;

        GunDataList.Add(gun4);
    }
}
