using UnityEngine;

// The player's hurt effect: "left", "right", "head" (a monster's attack) or "range" (a monster's bullet),
// from the attacker's position. Nothing is drawn: it remembers the last one and plays for a short time.
public class eff_base_hurt : MonoBehaviour {
	
	public string hurt_name = "";
	public Vector3 hurt_position;
	public bool playing;
	
	private const float play_length = 0.5f;
	private float start_time;
	
	void Update()
	{
		if(playing && start_time + play_length < Time.time)
		{
			playing = false;
		}
	}
	
	public void PlayHurtEffect(string name, Vector3 position)
	{
		hurt_name = name;
		hurt_position = position;
		start_time = Time.time;
		playing = true;
	}
}
