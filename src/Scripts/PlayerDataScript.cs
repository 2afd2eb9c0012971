/*
 * Player save data. JobData pairs a job's number, name, level and experience with a CGun. JobList
 * is an untyped ArrayList, and the constructor starts it empty with the kill count at zero.
 */
using System.Collections;

public class PlayerDataScript
{
    public struct JobData
    {
        public int JobNumber;
        public string JobName;
        public int JobLevel;
        public int EXP;

        public CGun GunData;
    }
    
    public ArrayList JobList;
    public int PlayerTotalKillCount;
    
    public PlayerDataScript()
    {
        JobList = new ArrayList();
        PlayerTotalKillCount = 0;
    }
}
