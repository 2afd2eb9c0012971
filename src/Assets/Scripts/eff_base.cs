using UnityEngine;

// A hit effect ("Blood" where a monster is hit, "Shot" for the gun's shot). Nothing is drawn: the effect
// moves to target_position and plays for a short time; high_effect is the graphic option of InGameStarter.
public class eff_base : MonoBehaviour {
	
	public Vector3 target_position;
	public string effect_name = "";
	public bool playing;
	public bool high_effect;
	
	private const float play_length = 0.5f;
	private float start_time;
	
	void Update()
	{
		if(playing && start_time + play_length < Time.time)
		{
			playing = false;
		}
	}
	
	public void PlayEffect(string name)
	{
		effect_name = name;
		transform.position = target_position;
		start_time = Time.time;
		playing = true;
	}
	
	public void SetHighEffect(bool val)
	{
		high_effect = val;
	}
}
