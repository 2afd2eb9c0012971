using UnityEngine;

public class DamegeTextScript : MonoBehaviour {

    private GUIText text;
    private int i = 100;

	// Use this for initialization
	void Start () {
        text = gameObject.GetComponent<GUIText>();
	}
	
	// Update is called once per frame
	void Update () {
	// Hides the text after about 100 frames of being enabled. The counter resets only when it
	// hides.
	if (text.enabled)
        {
            if (i < 1)
            {
                text.enabled = false;
                i = 100;
            }
            else
            {
                i -= 1;
            }
        }
	}
}
