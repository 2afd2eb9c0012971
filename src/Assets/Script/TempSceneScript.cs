using UnityEngine;

public class TempSceneScript : MonoBehaviour {
	private float StartTime;
	public float EndTime;
	public GameObject ADBannerObj;
	// Use this for initialization
	void Start () {
		StartTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		// Once EndTime seconds pass, loads the scene named by the "Scene" PlayerPrefs key.
		if (StartTime + EndTime < Time.time) {
			if(PlayerPrefs.GetString("Scene")=="03 Store")
			{
				
			}
			else if(GameObject.Find("ADBanner") == null)
			{
			}
			Application.LoadLevel(PlayerPrefs.GetString("Scene"));
		}
	}
}
