/*
 * Grants currency when its TouchCheck is triggered. MyType picks gold, cash or medal; the stored
 * value is loaded, raised and saved through EasySave, and then ScoreMg is told to refresh.
 */
using UnityEngine;

public class CheatStore : MonoBehaviour {

	public TouchCheck TouchCheckBase;

	public enum CheatType
	{
		gold = 0,
		cash,
		medal
	}

	public CheatType MyType;

	
	void Start () 
	{
		TouchCheckBase = GetComponent("TouchCheck") as TouchCheck;
	}
	
	void Update_Cheat()
	{
		// Adds 10000 gold, 1000 cash or 10 medals. The ScoreMg codes are 2 for gold, 1 for cash
		// and 3 for medal, which is not the enum order.
		switch (MyType)
		{
		case CheatType.gold:
			int cur_gold = EasySave.loadInt("Gold");
			cur_gold = cur_gold + 10000;
			EasySave.saveInt(cur_gold, "Gold");
			ScoreMg.Instance().Update_Score(2);
			break;
			
		case CheatType.cash:
			int cur_Cash = EasySave.loadInt("Cash");
			cur_Cash = cur_Cash + 1000;
			EasySave.saveInt(cur_Cash, "Cash");
			ScoreMg.Instance().Update_Score(1);
			break;
		case CheatType.medal:
			int cur_Medal = EasySave.loadInt("Medal");
			cur_Medal = cur_Medal + 10;
			EasySave.saveInt(cur_Medal, "Medal");
			ScoreMg.Instance().Update_Score(3);
			break;
		}
	}
	
	
	void Update () 
	{
		// Clearing Check before granting makes each trigger grant only once.
		if( TouchCheckBase.Check )
		{
			TouchCheckBase.Check = false;
			Update_Cheat();
		}
	}
}
