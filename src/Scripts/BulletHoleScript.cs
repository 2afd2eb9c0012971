/*
 * Hides its GUITexture after it has stayed enabled for 101 frames, then resets the countdown.
 * InitCount restarts the countdown for a newly shown hole.
 */
using UnityEngine;

public class BulletHoleScript : MonoBehaviour {

    private GUITexture texture;
    private int i = 100;

	// Use this for initialization
	void Start () {
        texture = gameObject.GetComponent<GUITexture>();
	}
	
	// Update is called once per frame
	void Update () {
        if (texture.enabled)
        {
            if (i < 1)
            {
                texture.enabled = false;
                i = 100;
            }
            else
            {
                i -= 1;
            }
        }	
	}

    public void InitCount()
    {
        i = 100;
    }
}
