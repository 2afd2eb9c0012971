using UnityEngine;

public class BombImage : MonoBehaviour {

    
    UISprite _sprite;
	// Use this for initialization
	void Start () {
        // Looks the UISprite component up by its type name string.
        this._sprite = this.GetComponent("UISprite") as UISprite;
	}
	
	// Update is called once per frame
	void Update () {        
	}

    /// <summary>
    /// true shows the normal grenade sprite, and false shows the grey one.
    /// </summary>
    public void EnableButton(bool val)
    {
        if (val == true)
        {
            this._sprite.spriteName = "ingame_button_grenade";
        }
        else
        {
            this._sprite.spriteName = "ingame_button_grenade_grey";
        }
    }
}
