using UnityEngine;

// The gun in the player's hand (GunObjMgrScript). Nothing is drawn: Fire plays the fire animation,
// SetImage shows the named gun and plays the change animation; while one plays gun_script.gun_ready is false.
// An animation lasts its length divided by the speed of SetAnimationSpeed; a hidden gun plays nothing.
public class gun_test : MonoBehaviour {
	
	[System.Serializable]
	public class gun_state {
		public bool gun_ready = true;
	}
	
	public gun_state gun_script = new gun_state();
	public string image_name = "";
	public string ani_name = "";
	public float ani_speed = 1.0f;
	
	private const float fire_length = 0.2f;
	private const float change_length = 0.5f;
	private float end_time;
	
	void Update()
	{
		if(!gun_script.gun_ready && end_time <= Time.time)
		{
			gun_script.gun_ready = true;
			ani_name = "";
		}
	}
	
	void OnDisable()
	{
		// a hidden gun's animation stops
		gun_script.gun_ready = true;
		ani_name = "";
	}
	
	public void Fire()
	{
		PlayAnimation("fire", fire_length);
	}
	
	public void SetImage(string name)
	{
		image_name = name;
		PlayAnimation("change", change_length);
	}
	
	public void SetAnimationSpeed(float speed)
	{
		ani_speed = speed;
	}
	
	private void PlayAnimation(string name, float length)
	{
		if(!gameObject.active)
			return;
		
		ani_name = name;
		gun_script.gun_ready = false;
		end_time = Time.time + length / Mathf.Max(ani_speed, 0.01f);
	}
}
