/*
 * Loads every text asset under monsterData/monsterAnimationSetting at Awake into a per-asset table
 * of name-to-number pairs. GetAnimationSettingData returns one of these tables by asset name.
 */
using UnityEngine;
using System.Collections.Generic;

public class MonsterAnimationSettingMgr : MonoBehaviour {
	
	//해당 변수에 Action data를 저장해 둠.
	Dictionary<string,Dictionary<string,float>> AllAnimationDatas;
	
	void Awake() {
		LoadAnimationData();
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void LoadAnimationData(){
		AllAnimationDatas = new Dictionary<string, Dictionary<string,float>>();
		
		UnityEngine.Object[] AnimationDatas = Resources.LoadAll("monsterData/monsterAnimationSetting");
		
		for(int a = 0; a<AnimationDatas.Length; a++){
			TextAsset t = AnimationDatas[a] as TextAsset;
			
			string temp = t.text;
			
			string sub = string.Empty;
			
			int index = 0;
			
			string stepName = string.Empty;
			
			float stepValue = 0;
			
			Dictionary <string,float> LoadedAnimationData = new Dictionary<string, float>();

			// Each line is name,value followed by a newline. The comma closes the name, and the
			// newline parses the value with invariant culture, so "walk,0.75\n" stores walk ->
			// 0.75. A final line without a newline is never stored. A blank line throws on the
			// empty number, and a duplicate name throws from Add.
			for(int i = 0; i < temp.Length; i++){
				
				if (temp[i] == '\r')
					continue;
				
				if(temp[i] == ','){
					
					stepName = sub;
					sub = string.Empty;
					continue;
				}
				if(temp[i] == '\n'){
					stepValue = (float)System.Convert.ToDouble(sub, System.Globalization.CultureInfo.InvariantCulture);
					LoadedAnimationData.Add(stepName, stepValue);
					sub = string.Empty;
					continue;
				}
				sub += temp[i];
			}//end for
						
			AllAnimationDatas.Add(AnimationDatas[a].name, LoadedAnimationData);
			
		}
	}//end of LoadAnimationData
	
	public Dictionary<string,float> GetAnimationSettingData(string name){
		
		// Throws KeyNotFoundException for a name with no loaded asset of that name.
		return AllAnimationDatas[name];	
	}
	

}
