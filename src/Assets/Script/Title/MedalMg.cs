/*
 * Shows zero to five medals from a rank. Rank 0 moves the group away, ranks 1 to 4 light that many
 * medals from the first one, and rank 5 makes all five gold.
 */
using UnityEngine;

public class MedalMg : MonoBehaviour {
	
	public Transform[] Medal;
	public UISprite[] Mdeal_Image;
	
	public int nRank;

	// Use this for initialization
	void Start () {
		Medal = new Transform[5];
		Mdeal_Image = new UISprite[5];
		
		
		// The children must be named Medal_01 through Medal_05, and each must carry a UISprite.
		for(int i = 0 ; i < Medal.Length ; i++){
			Medal[i] = transform.Find("Medal_0"+(i+1));
			Mdeal_Image[i] = Medal[i].GetComponent<UISprite>();
		}
		
		
		// Starts at rank 0, so the medals stay hidden until Update_Rank is called with a higher
		// rank.
		Update_Rank(0);
	}
	
	public void Update_Show(bool _Check){
		// Keeps the medals hidden while the rank is 0, even when asked to show them. Only y
		// changes, so x and z are kept.
		if(_Check && nRank != 0){
			transform.localPosition = new Vector3(transform.localPosition.x,0,transform.localPosition.z);
		}else{
			transform.localPosition = new Vector3(transform.localPosition.x,10000.0f,transform.localPosition.z);
		}
	}
	
	public void Update_Rank(int _Rank){
		nRank = _Rank;
		RankProcess();
	}
	
	public void RankProcess(){
		
		// Ranks outside 0 to 5 change nothing. Unlike Update_Show, each branch resets the whole
		// position, including x and z, to 0.
		if(nRank == 0){
			transform.localPosition = new Vector3(0,10000.0f,0);
		}else if(nRank == 1){
			transform.localPosition = new Vector3(0,0,0);
			Mdeal_Image[0].spriteName = "main_medal_on";
			Mdeal_Image[1].spriteName = "main_medal_off";
			Mdeal_Image[2].spriteName = "main_medal_off";
			Mdeal_Image[3].spriteName = "main_medal_off";
			Mdeal_Image[4].spriteName = "main_medal_off";
		}else if(nRank == 2){
			transform.localPosition = new Vector3(0,0,0);
			Mdeal_Image[0].spriteName = "main_medal_on";
			Mdeal_Image[1].spriteName = "main_medal_on";
			Mdeal_Image[2].spriteName = "main_medal_off";
			Mdeal_Image[3].spriteName = "main_medal_off";
			Mdeal_Image[4].spriteName = "main_medal_off";
		}else if(nRank == 3){
			transform.localPosition = new Vector3(0,0,0);
			Mdeal_Image[0].spriteName = "main_medal_on";
			Mdeal_Image[1].spriteName = "main_medal_on";
			Mdeal_Image[2].spriteName = "main_medal_on";
			Mdeal_Image[3].spriteName = "main_medal_off";
			Mdeal_Image[4].spriteName = "main_medal_off";
		}else if(nRank == 4){
			transform.localPosition = new Vector3(0,0,0);
			Mdeal_Image[0].spriteName = "main_medal_on";
			Mdeal_Image[1].spriteName = "main_medal_on";
			Mdeal_Image[2].spriteName = "main_medal_on";
			Mdeal_Image[3].spriteName = "main_medal_on";
			Mdeal_Image[4].spriteName = "main_medal_off";
		}else if(nRank == 5){
			transform.localPosition = new Vector3(0,0,0);
			Mdeal_Image[0].spriteName = "main_medal_on_gold";
			Mdeal_Image[1].spriteName = "main_medal_on_gold";
			Mdeal_Image[2].spriteName = "main_medal_on_gold";
			Mdeal_Image[3].spriteName = "main_medal_on_gold";
			Mdeal_Image[4].spriteName = "main_medal_on_gold";
		}
	}
}
