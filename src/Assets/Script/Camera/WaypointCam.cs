/*
 * Gathers this object's Transform and its children's into a static array, and in the editor draws
 * red-by-default spheres at each one.
 */
using UnityEngine;

public class WaypointCam : MonoBehaviour
{
  	public Color WaypointsColor = new Color(1F, 0F, 0F, 1F);
  	public bool draw = true;

  	/// <summary>
  	/// Static, so all instances share one array; whichever runs Awake or OnDrawGizmos last
  	/// overwrites it.
  	/// </summary>
  	public static Transform[] waypoints;

  	void Awake ()
  	{
    		waypoints = gameObject.GetComponentsInChildren<Transform>();
  	}

  	void OnDrawGizmos ()
  	{
    		if (draw)
    		{
      			waypoints = gameObject.GetComponentsInChildren<Transform>();

      			foreach(var waypoint in waypoints)
      			{
        				Gizmos.color = WaypointsColor;
        				Gizmos.DrawSphere(waypoint.position, 1F);
        				Gizmos.color = WaypointsColor;
        				Gizmos.DrawWireSphere(waypoint.position, 6F);
      			}
    		}
  	}
}
