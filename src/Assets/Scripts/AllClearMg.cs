/*
 * When clicked, writes fixed stage, gold and cash values through EasySave, a random rank from 1 to
 * 5 for each of 150 stages, and Medal as the sum of those ranks.
 */
using UnityEngine;

public class AllClearMg : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}

	void OnClick()
	{
		EasySave.saveInt(151, "StoryStage");
		EasySave.saveInt(1, "NowStage");


		EasySave.saveInt(99997420, "Gold");
		EasySave.saveInt(94510, "Cash");
		
		int temp = 0;
		// Keys are zero-padded to three digits: i=9 gives RANK_010 and i=99 gives RANK_100.
		for(int i=0; i<150; i++)
		{
			if((1 + i) > 99)
			{
				int num = Random.Range(1, 6);
				EasySave.saveInt(num, "RANK_" + (i + 1));
				temp += num;
			}
			else if((1 + i) > 9)
			{
				int num = Random.Range(1, 6);
				EasySave.saveInt(num, "RANK_0" + (i + 1));
				temp += num;
			}
			else
			{
				int num = Random.Range(1, 6);
				EasySave.saveInt(num, "RANK_00" + (i + 1));
				temp += num;
			}
		}
		EasySave.saveInt(temp, "Medal");
	}

	// Update is called once per frame
	void Update () {
	
	}
}
