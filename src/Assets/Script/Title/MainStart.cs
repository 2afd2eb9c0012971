/*
 * Each frame, checks whether the child LoadingMg's LoadingCount is exactly 10. When it is,
 * activates the main and tooltip objects once.
 */
using UnityEngine;

public class MainStart : MonoBehaviour {

	public LoadingMg LoadingBase;
	public bool LoadingCheck;
	public GameObject MainOb;
	public GameObject ToolTipOb;
	
	void Awake () {
		transform.localPosition = new Vector3(0,0,0);
		PlayerPrefs.DeleteKey("StoreState");
	}
	// Use this for initialization
	void Start () {
		LoadingBase = transform.Find("Loading").GetComponent("LoadingMg") as LoadingMg;
		LoadingCheck = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(LoadingCheck && LoadingBase.LoadingCount == 10){
			// Clearing the flag first makes the activation happen only once.
			LoadingCheck = false;
			MainOb.SetActiveRecursively(true);		
			ToolTipOb.SetActiveRecursively(true);
		}
	}
}
