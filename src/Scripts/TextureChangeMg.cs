/*
 * Cross-fades a two-layer title picture on a timer, and shows or hides a pro label based on saved
 * data. When titleChangeVision is set, Start uses Update_Sprite to give both sprites a random
 * atlas and pair of image names. Update then alternates a five-second wait with a fade of
 * TitleSprite1's alpha, swapping one sprite's image at the end of each fade. chageTexure tells
 * fading from waiting, and chageType gives the fade direction.
 */
using UnityEngine;

public class TextureChangeMg : MonoBehaviour {

	[SerializeField]
	private	UIAtlas[]	Datas;
	[SerializeField]
	private	Transform	TitleBg1;
	[SerializeField]
	private	Transform	TitleBg2;
	[SerializeField]
	private	UISlicedSprite	TitleSprite1;
	[SerializeField]
	private	UISlicedSprite	TitleSprite2;
	[SerializeField]
	private	float changeTimeCount;
	[SerializeField]
	private	float alphaVar;
	[SerializeField]
	private	bool chageTexure;
	[SerializeField]
	private	int chageType;
	[SerializeField]
	private	float chageTime;
	/// <summary>
	/// This field is not serialized, so it starts at 0; it picks which spName2 entry TitleSprite2
	/// gets next.
	/// </summary>
	private	int	spName2Index;
	[SerializeField]
	private	int	spName1Index;
	[SerializeField]
	private	string[]	spName1;
	[SerializeField]
	private	string[]	spName2;
	[SerializeField]
	private	bool	fistCheck;
	[SerializeField]
	private	bool	titleChangeVision;
	[SerializeField]
	private bool	proVision;
	[SerializeField]
	private GameObject	ProLabelGO;
	
	// Use this for initialization
	void Start () {
		if(titleChangeVision){
			chageTexure = false;
			// Both arrays get two slots here because Update_Sprite writes entries 0 and 1 and
			// Update toggles between them.
			spName1 = new string[2];
			spName2 = new string[2];
			chageTime = Time.timeSinceLevelLoad + 5;
			chageType = 1;
			alphaVar = 1;
			if(!fistCheck){
				// With int arguments the upper bound is excluded, so rand is 0 to 3, one value per
				// case in Update_Sprite.
				int	rand = Random.Range(0,4);
				Update_Sprite(rand);
				fistCheck = true;
			}
		}
		// Any saved value other than 1, including the default when nothing is stored, hides
		// ProLabelGO.
		if(EasySave.loadInt("PlusVision") == 1){
			proVision = true;
		}else{
			proVision = false;
			ProLabelGO.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(titleChangeVision){
			if(chageTexure){
				if(changeTimeCount < Time.timeSinceLevelLoad){
					// The fade advances at most once per 0.1 s of level time and alpha moves 0.1
					// per step, so a full fade takes about a second.
					changeTimeCount = Time.timeSinceLevelLoad + 0.1f;
					
					if(chageType == 1){
						alphaVar -= 0.1f;
						if(alphaVar < 0){
							chageTexure = false;
							alphaVar = 0;
							chageType = 0;
							chageTime = Time.timeSinceLevelLoad + 5;
							
							// TitleSprite1 is fully transparent at this point, so its image
							// changes unseen; an index other than 0 or 1 leaves the image
							// unchanged.
							if(spName1Index == 1){
								TitleSprite1.spriteName = spName1[0];	
								spName1Index = 0;
							}else if(spName1Index == 0){
								TitleSprite1.spriteName = spName1[1];	
								spName1Index = 1;
							}
						}
					}else{
						alphaVar += 0.1f;
						if(alphaVar > 1){
							chageTexure = false;
							alphaVar = 1;
							chageType = 1;
							chageTime = Time.timeSinceLevelLoad + 5;
							// This runs when TitleSprite1 is back at full alpha and flips
							// TitleSprite2 between its two names.
							if(spName2Index == 0){
								TitleSprite2.spriteName = spName2[0];
								spName2Index = 1;
							}else{
								spName2Index = 0;
								TitleSprite2.spriteName = spName2[1];
							}
						}
					}
				}
			}else{
				if(chageTime < Time.timeSinceLevelLoad){
					chageTexure = true;
				}
			}
			// Alpha is written every frame, including during the wait between fades.
			TitleSprite1.alpha = alphaVar;
		}
	}
	
	private void Update_Sprite(int _index){
		switch(_index){
		case 0:
			TitleSprite1.atlas = Datas[0];
			TitleSprite2.atlas = Datas[1];
			spName1[0] = "start_shot0";
			spName1[1] = "start_shot3";
			spName2[0] = "start_shot1";
			spName2[1] = "start_shot2";
			break;
		case 1:
			TitleSprite1.atlas = Datas[1];
			TitleSprite2.atlas = Datas[0];
			spName1[0] = "start_shot1";
			spName1[1] = "start_shot2";
			spName2[0] = "start_shot0";
			spName2[1] = "start_shot3";
			break;
		case 2:
			TitleSprite1.atlas = Datas[0];
			TitleSprite2.atlas = Datas[1];
			spName1[0] = "start_shot3";
			spName1[1] = "start_shot0";
			spName2[0] = "start_shot1";
			spName2[1] = "start_shot2";
			break;
		case 3:
			TitleSprite1.atlas = Datas[1];
			TitleSprite2.atlas = Datas[0];
			spName1[0] = "start_shot2";
			spName1[1] = "start_shot1";
			spName2[0] = "start_shot3";
			spName2[1] = "start_shot0";
			break;
		}
		TitleSprite1.spriteName = spName1[0];
		TitleSprite2.spriteName = spName2[0];
	}
}
