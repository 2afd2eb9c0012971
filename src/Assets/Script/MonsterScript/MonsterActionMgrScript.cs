/*
 * Loads every text asset under monsterData/monsterActionData at Awake and parses each into a table
 * keyed by step number, holding lists of strings. The tables are stored by asset name and handed
 * out by GetActionData. Loading in Awake has the data ready before scripts ask for it from their
 * Start.
 */
using UnityEngine;
using System.Collections.Generic;

public class MonsterActionMgrScript : MonoBehaviour {
	
	//해당 변수에 Action data를 저장해 둠.
	Dictionary<string,Dictionary<int,List<string> > > AllActionDatas;
	
	void Awake() {
		LoadActionData();
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void LoadActionData(){
		AllActionDatas = new Dictionary<string, Dictionary<int, List<string>>>();
				
				UnityEngine.Object[] ActionDatas = Resources.LoadAll("monsterData/monsterActionData");
		
		for(int a = 0; a<ActionDatas.Length; a++){
			TextAsset t = ActionDatas[a] as TextAsset;
			
			string temp = t.text;
			
			string sub = string.Empty;
			
			int index = 0;
			
			int stepCount = 0;
			
			Dictionary<int,List<string>> LoadedActionData = new Dictionary<int, List<string>>();
			
			List<string> EachActionData = new List<string>();
			// Each line has the form step:field,field,. The text before ':' becomes the step
			// number, each field is kept only when a ',' ends it, and a newline closes the line.
			// For example "3:run,idle,\n" stores 3 -> [run, idle], while in "3:run,idle\n" the
			// text idle is dropped.
			for(int i = 0; i < temp.Length; i++){
				
				if (temp[i] == '\r')
					continue;
				
				if(temp[i] == ':'){
					
					// An empty number before ':' throws a FormatException. A line without ':'
					// reuses the previous step number.
					stepCount = System.Convert.ToInt32( sub );
					sub = string.Empty;
					continue;
				}
				if(temp[i] == ','){
					EachActionData.Add(sub);

					sub = string.Empty;
					index ++;
					continue;
				}
				if(temp[i] == '\n'){
					// Lines with no fields are skipped. A repeated step number in one file throws
					// from Dictionary.Add.
					if(EachActionData.Count > 0)
						LoadedActionData.Add(stepCount, EachActionData);
					EachActionData = new List<string>();
					sub = string.Empty;
					index = 0;
					continue;
				}
				sub += temp[i];
			}//end for
			// Stores the last line when the file doesn't end with a newline.
			if(EachActionData.Count > 0)
				LoadedActionData.Add(stepCount, EachActionData);

			AllActionDatas.Add(ActionDatas[a].name, LoadedActionData);
			
		}
	}//end of LoadActionData
	
	//몇 번 action했는지, 그래서 뭐가 필요한지를 던져주는 함수 PeopleZombieScript에서 이것을 사용하여 작업수행
	public Dictionary<int,List<string>> GetActionData(string name){
		
		// Throws KeyNotFoundException for a name with no loaded asset of that name.
		return AllActionDatas[name];	
	}
	

}
