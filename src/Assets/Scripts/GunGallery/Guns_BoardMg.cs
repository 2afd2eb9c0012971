/*
 * Fills a weapon stat board with two rows of widgets, the owned level and the next level, from gun
 * data. Init must run first, because it binds each Current_LV slot to a child found by name under
 * "Current_LV" and "Next_Lv". UpdateItem then stores both guns and calls Update_Data. Update_Data
 * sends state 1 to the upper row, and state 2 or the blank state 0 to the lower row. Update_Blank
 * clears both rows.
 */
using UnityEngine;

public class Guns_BoardMg : MonoBehaviour
{
    //사용하는 부분
    public Current_LV CurrentLvBase   ;
    //다운하는 부분
    public Current_LV Next_LvBase     ;
    /// <summary>
    /// Update_Data and UpdateItem read its fields without a null check, so it must be set first.
    /// </summary>
    public CGun NowItem               ;
    /// <summary>
    /// Null makes Update_Data send the blank state to the lower row.
    /// </summary>
    public CGun NextItem              ;
	public void Init()
	{
		Transform Current_transform = transform.Find("Current_LV");
		CurrentLvBase._01_Fire = Current_transform.Find("01 Fire").GetComponent("Guns_FireNumber") as Guns_FireNumber;
		CurrentLvBase._02_Time = Current_transform.Find("02 Time").GetComponent("Guns_SecNumber")  as Guns_SecNumber;
		CurrentLvBase._03_Accuracy = Current_transform.Find("03 Accuracy").GetComponent("Guns_SecNumber") as Guns_SecNumber;
		CurrentLvBase._04_Bullet = Current_transform.Find("04 Bullet").GetComponent("Guns_Bullet") as Guns_Bullet;
        CurrentLvBase._05_Level = Current_transform.Find("05 Level").GetComponent("Guns_LevelNumber")  as Guns_LevelNumber;

		Transform Next_transform = transform.Find("Next_Lv");
		Next_LvBase._01_Fire = Next_transform.Find("01 Fire").GetComponent("Guns_FireNumber") as Guns_FireNumber;
		Next_LvBase._02_Time = Next_transform.Find("02 Time").GetComponent("Guns_SecNumber")  as Guns_SecNumber;
		Next_LvBase._03_Accuracy = Next_transform.Find("03 Accuracy").GetComponent("Guns_SecNumber")  as Guns_SecNumber;
        Next_LvBase._04_Bullet = Next_transform.Find("04 Bullet").GetComponent("Guns_Bullet") as Guns_Bullet;
        Next_LvBase._05_Level = Next_transform.Find("05 Level").GetComponent("Guns_LevelNumber") as Guns_LevelNumber;

	}

	/// <summary>
	/// Sends state 0 with zero or null values to all ten widgets. Guns_Bullet ignores the value in
	/// that state and moves itself off-screen.
	/// </summary>
	public void Update_Blank()
	{	//현재 선택된 아이템이 없을 시 빈탭을 보여주는 부분
        //무기정보가 블랭크일 경우
        CurrentLvBase._01_Fire.Update_MyState(0, 0);
        CurrentLvBase._02_Time.Update_MyState(0, 0f);
        CurrentLvBase._03_Accuracy.Update_MyState(0, 0f);
        CurrentLvBase._04_Bullet.Update_MyState(0, null);
        CurrentLvBase._05_Level.Update_MyState(0, 0f);

        //다음 레벨 무기정보가 블랭크일 경우
        Next_LvBase._01_Fire.Update_MyState(0, 0);
        Next_LvBase._02_Time.Update_MyState(0, 0f);
        Next_LvBase._03_Accuracy.Update_MyState(0, 0f);
        Next_LvBase._04_Bullet.Update_MyState(0, null);
        Next_LvBase._05_Level.Update_MyState(0, 0f);
	}
	
	public void Update_Data()
	{
		//아이템 보드의 무기 하나당 레벨 정보를 갱신해주는 부분입니다.

        int[] Bulletvalue = new int[2];
        int[] Bulletvalue2 = new int[2];

        Bulletvalue[0] = NowItem.m_MaxBulletCount;
        Bulletvalue[1] = NowItem.m_HaveBulletCount;
        Bulletvalue2[0] = 0;
        Bulletvalue2[1] = 0;

        //경우의수 1-현재 무기 레벨에 관한 데이터 표시
        CurrentLvBase._01_Fire.Update_MyState(1, NowItem.m_Damege);
        CurrentLvBase._02_Time.Update_MyState(1, NowItem.m_GunShotDeley);
        CurrentLvBase._03_Accuracy.Update_MyState(1, NowItem.m_ReloadDeley);
        CurrentLvBase._04_Bullet.Update_MyState(1, Bulletvalue);
        CurrentLvBase._05_Level.Update_MyState(1, NowItem.m_PerkLevel);

        //다음 레벨 없다는 표시
        if (NextItem == null)
        {
            //다음 레벨 무기정보가 블랭크일 경우
            Next_LvBase._01_Fire.Update_MyState(0, 0);
            Next_LvBase._02_Time.Update_MyState(0, 0f);
            Next_LvBase._03_Accuracy.Update_MyState(0, 0f);
            Next_LvBase._04_Bullet.Update_MyState(0, null);
            Next_LvBase._05_Level.Update_MyState(0, 0f);
        }
        else
        {
            Bulletvalue2[0] = NextItem.m_MaxBulletCount;
            Bulletvalue2[1] = NextItem.m_HaveBulletCount;

            //경우의수 2 - 다음레벨 데이터 표시
            Next_LvBase._01_Fire.Update_MyState(2, NextItem.m_Damege);
            Next_LvBase._02_Time.Update_MyState(2, NextItem.m_GunShotDeley);
            Next_LvBase._03_Accuracy.Update_MyState(2, NextItem.m_ReloadDeley);
            Next_LvBase._04_Bullet.Update_MyState(2, Bulletvalue2);
            Next_LvBase._05_Level.Update_MyState(2, NextItem.m_PerkLevel);
        }
	}
	
	public void UpdateItem(CGun _now, CGun _next)
	{
		NowItem = _now;
        // Cash-currency guns get no next-level row. NextItem is forced to null, so the lower row
        // blanks even when _next is given.
        if (NowItem.m_Currency == CGun.Currency.cash)
        {
            NextItem = null;
        }
        else
        {
            NextItem = _next;
        }
		Update_Data();
		
	}


}
