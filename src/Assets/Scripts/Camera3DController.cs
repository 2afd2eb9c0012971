/*
 * Sets the camera's vertical field of view once at start: 66 degrees on iPad generations,
 * including an unknown iPad, and 60 on every other device.
 */
using UnityEngine;

public class Camera3DController : MonoBehaviour {

    public Camera cam;

	// Use this for initialization
	void Start () {

        if ( iPhoneSettings.generation == iPhoneGeneration.iPad1Gen ||
            iPhoneSettings.generation == iPhoneGeneration.iPad2Gen ||
            iPhoneSettings.generation == iPhoneGeneration.iPad3Gen ||
            iPhoneSettings.generation == iPhoneGeneration.iPadUnknown )
        {
            cam.fieldOfView = 66;
        }
        else
        {
            cam.fieldOfView = 60;
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
