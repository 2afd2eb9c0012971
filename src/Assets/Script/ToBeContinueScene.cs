using UnityEngine;

public class ToBeContinueScene : MonoBehaviour {

	private float StartTime;
	public float EndTime;
	// Use this for initialization
	void Start () {
		StartTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		// Returns to "01 Title" once EndTime seconds have passed since Start.
		if (StartTime + EndTime < Time.time) {
			Application.LoadLevel("01 Title");
		}
	}
}
