/*
 * Draws a stage number with digit sprites on up to three child slots, or shows a lock sprite
 * instead. There are two layouts: large, centred digits for a stage that is not cleared, and
 * half-size digits raised to y 20 for a cleared stage. SetStageIndex and Update_StageClear each
 * store their value and then redraw through StageIndex_Process, so the last call decides the
 * result. Start finds the child slots, so it must run before any of these calls. Unused slots are
 * moved to y 10000 instead of being disabled.
 */
using UnityEngine;

public class StageLabel : MonoBehaviour {
/// <summary>
/// Slot 01 holds the ones digit, slot 02 the tens digit, and slot 03 the hundreds digit.
/// </summary>
public int nStagIndex;
public bool bStageClear;
public UISprite NumLabel01;
public UISprite NumLabel02;
public UISprite NumLabel03;
public Transform NumLabel01_Trans;
public Transform NumLabel02_Trans;
public Transform NumLabel03_Trans;
public Transform LabelLock_Trans;


	private string szText;
	
	// Use this for initialization
	void Start () {
		NumLabel01_Trans = transform.Find("Label_001");
		NumLabel02_Trans = transform.Find("Label_010");
		NumLabel03_Trans = transform.Find("Label_100");
		NumLabel01 = NumLabel01_Trans.GetComponent("UISprite") as UISprite;
		NumLabel02 = NumLabel02_Trans.GetComponent("UISprite") as UISprite;
		NumLabel03 = NumLabel03_Trans.GetComponent("UISprite") as UISprite;
		LabelLock_Trans = transform.Find("Label_Lock");
	}
	
	/// <summary>
	/// Redraws straight away with the current clear state.
	/// </summary>
	public void SetStageIndex (int _index) {
		nStagIndex = _index;
		StageIndex_Process();
	}
	
	public void Update_StageClear (bool _check) {
		bStageClear = _check;
		StageIndex_Process();
	}
	
	/// <summary>
	/// Moves all three digit slots away and brings the lock to y 0, keeping its x and z. Any later
	/// redraw moves the lock away again.
	/// </summary>
	public void Update_Lock (){
		NumLabel01_Trans.localPosition = new Vector3(0,10000.0f, 0); 
		NumLabel02_Trans.localPosition = new Vector3(0,10000.0f, 0); 
		NumLabel03_Trans.localPosition = new Vector3(0,10000.0f, 0);
		LabelLock_Trans.localPosition = new Vector3(LabelLock_Trans.localPosition.x, 0, LabelLock_Trans.localPosition.z);
	}

	public void StageIndex_Process (){
		if(bStageClear){
			ClearStage_StageIndex();
		}else{
		
			NotClearStage_StageIndex();

		}
	
	}
	
	/// <summary>
	/// Example with 123: the string is "123". Slot 01 at x 20 gets '3', slot 02 at x 0 gets '2',
	/// and slot 03 at x -20 gets '1', so the digits read left to right.
	/// </summary>
	public void NotClearStage_StageIndex (){
		string szStageIndex;
		
		szStageIndex = ""+nStagIndex;
		
		if(nStagIndex > 99){
			NumLabel01_Trans.localPosition = new Vector3( 20.0f, 0.0f, 0.0f);
			NumLabel02_Trans.localPosition = new Vector3( 0.0f, 0.0f, 0.0f);
			NumLabel03_Trans.localPosition = new Vector3( -20.0f, 0.0f, 0.0f);
			NumLabel01_Trans.localScale = new Vector3(30, 48, 1);
			NumLabel02_Trans.localScale = new Vector3(30, 48, 1);
			NumLabel03_Trans.localScale = new Vector3(30, 48, 1);
			NumLabel01.spriteName = "metal_number_"+szStageIndex[2];
			NumLabel02.spriteName = "metal_number_"+szStageIndex[1];
			NumLabel03.spriteName = "metal_number_"+szStageIndex[0];
		}else if(nStagIndex > 9){
			NumLabel01_Trans.localPosition = new Vector3( 10.0f, 0.0f, 0.0f);
			NumLabel02_Trans.localPosition = new Vector3( -10.0f, 0.0f, 0.0f);
			NumLabel03_Trans.localPosition = new Vector3( 10.0f, 10000.0f, 0.0f);
			NumLabel01_Trans.localScale = new Vector3(30, 48, 1);
			NumLabel02_Trans.localScale = new Vector3(30, 48, 1);
			NumLabel01.spriteName = "metal_number_"+szStageIndex[1];
			NumLabel02.spriteName = "metal_number_"+szStageIndex[0];
			
		}else{
			// A single digit uses only the middle slot at x 0. Its sprite is indexed from the
			// first character.
			NumLabel01_Trans.localPosition = new Vector3( 20.0f, 10000.0f, 0.0f);
			NumLabel02_Trans.localPosition = new Vector3( 0.0f, 0.0f, 0.0f);
			NumLabel03_Trans.localPosition = new Vector3( -20.0f, 10000.0f, 0.0f);
			NumLabel02_Trans.localScale = new Vector3(30, 48, 1);
			NumLabel02.spriteName = "metal_number_"+szStageIndex[0];
		}
		
		// Moves the lock away while the number is visible.
		LabelLock_Trans.localPosition = new Vector3(LabelLock_Trans.localPosition.x, 10000.0f, LabelLock_Trans.localPosition.z);
	}
	
	/// <summary>
	/// Shows or hides the whole label by its y only, keeping x and z.
	/// </summary>
	public void Update_Show(bool _Check){
		if(_Check){
			transform.localPosition = new Vector3(transform.localPosition.x,0,transform.localPosition.z);
		}else{
			transform.localPosition = new Vector3(transform.localPosition.x,10000.0f,transform.localPosition.z);
		}
	}
	
	/// <summary>
	/// Uses the same digit-to-slot mapping as the uncleared layout, at scale 15x24 instead of 30x48
	/// and at y 20. The x offsets are narrower and not symmetric.
	/// </summary>
	public void ClearStage_StageIndex (){
		
		
		string szStageIndex;
		
		szStageIndex = ""+nStagIndex;
		
		if(nStagIndex > 99){
			NumLabel01_Trans.localPosition = new Vector3( 12.85f, 20.0f, 0.0f);
			NumLabel02_Trans.localPosition = new Vector3( 1.2f, 20.0f, 0.0f);
			NumLabel03_Trans.localPosition = new Vector3( -9.0f, 20.0f, 0.0f);
			NumLabel01_Trans.localScale = new Vector3(15, 24, 1);
			NumLabel02_Trans.localScale = new Vector3(15, 24, 1);
			NumLabel03_Trans.localScale = new Vector3(15, 24, 1);
			NumLabel01.spriteName = "metal_number_"+szStageIndex[2];
			NumLabel02.spriteName = "metal_number_"+szStageIndex[1];
			NumLabel03.spriteName = "metal_number_"+szStageIndex[0];
		}else if(nStagIndex > 9){
			NumLabel01_Trans.localPosition = new Vector3( 7.0f, 20.0f, 0.0f);
			NumLabel02_Trans.localPosition = new Vector3( -5.0f, 20.0f, 0.0f); 
			NumLabel03_Trans.localPosition = new Vector3( 10.0f, 10000.0f, 0.0f); 
			NumLabel01_Trans.localScale = new Vector3(15, 24, 1); 
			NumLabel02_Trans.localScale = new Vector3(15, 24, 1);
			NumLabel01.spriteName = "metal_number_"+szStageIndex[1];
			NumLabel02.spriteName = "metal_number_"+szStageIndex[0];
			
		}else{
			NumLabel01_Trans.localPosition = new Vector3( 12.85f, 10000.0f, 0.0f); 
			NumLabel02_Trans.localPosition = new Vector3( 1.2f, 20.0f, 0.0f); 
			NumLabel03_Trans.localPosition = new Vector3( -9.0f, 10000.0f, 0.0f); 
			NumLabel02_Trans.localScale = new Vector3(15, 24, 1);
			NumLabel02.spriteName = "metal_number_"+szStageIndex[0];
		}
		LabelLock_Trans.localPosition = new Vector3(LabelLock_Trans.localPosition.x, 10000.0f, LabelLock_Trans.localPosition.z);
	}
}
