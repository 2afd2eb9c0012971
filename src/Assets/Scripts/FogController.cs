/*
 * Mirrors a fog object left or right by flipping the sign of its X scale, and switches the linked
 * smoke component on or off on request.
 */
using UnityEngine;

public class FogController : MonoBehaviour {

    public Transform myTransform;
    public smoke_chager fog;

	// Use this for initialization
	void Start () {

        
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetFogPosition( string name )
    {
        // Only the exact string "left" keeps X scale at 1; any other value, including null,
        // mirrors the object with X at -1.
        if ( name == "left" )
        {
            myTransform.localScale = new Vector3( 1, 1, 1 );
        }
        else
        {
            myTransform.localScale = new Vector3( -1, 1, 1 );
        }
    }

    public void FogEnable( bool Enable )
    {
        if ( Enable )
        {
            fog.smoke_on();
        }
        else
        {
            fog.smoke_off();
        }
    }

    
}
