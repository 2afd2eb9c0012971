/*
 * Tilts the camera toward a 0–1 screen position: SetTargetPos turns the position into a target
 * rotation, and Update writes that rotation to the local rotation every frame.
 */
using UnityEngine;

public class IngameCameraController : MonoBehaviour {

	private Quaternion startQuat;
    private Quaternion targetQuat;

	public float RotateFactor = 5;

	// Use this for initialization
	void Start () {
       startQuat = this.transform.localRotation;
	}
	
	// Update is called once per frame
	void Update () {
        this.transform.localRotation = targetQuat;
	}

    public void SetTargetPos(Vector3 position)
    {
        // Squaring the offset from centre and then restoring its sign makes the tilt gentle near
        // the middle. For example, x=0.75 gives 0.25 and x=0.25 gives -0.25.
        float xRay = Mathf.Pow((position.x - 0.5f) * 2f, 2f);
        float yRay = Mathf.Pow((position.y - 0.5f) * 2f, 2f);
		xRay *= position.x < 0.5f ? -1f : 1f;
		yRay *= position.y < 0.5f ? -1f : 1f;

        xRay = Mathf.Clamp(xRay, -1f, 1f);
        yRay = Mathf.Clamp(yRay, -1f, 1f);

		targetQuat = Quaternion.FromToRotation(Vector3.forward, new Vector3(xRay, yRay, RotateFactor));
    }
}
