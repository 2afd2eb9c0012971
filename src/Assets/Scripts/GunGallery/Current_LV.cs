using System;
using UnityEngine;

[Serializable]
public class Current_LV
{
    public Guns_FireNumber _01_Fire         ;  //현재 무기 레벨에 해당 하는 정보를 보여준다.
    public Guns_SecNumber _02_Time          ;  //현재 무기 레벨에 해당 하는 정보를 보여준다.
    public Guns_SecNumber _03_Accuracy      ;  //현재 무기 레벨에 해당 하는 정보를 보여준다.
    public Guns_Bullet _04_Bullet           ;  //현재 무기 레벨에 해당 하는 정보를 보여준다.
    public Guns_LevelNumber _05_Level       ;  //현재 무기 레벨에 해당 하는 정보를 보여준다.
}
