using UnityEngine;
using System.Collections;

public class ServerDataMgrScript : MonoBehaviour {
	
	private string url = "http://203.0.113.10:2500/killingflor/Result.php";
	// Use this for initialization
	IEnumerator Start () {;
		
		// Start waits for the request but never reads the response.
		WWW scorePage = new WWW(url);
		
		yield return scorePage;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
