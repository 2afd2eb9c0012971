using UnityEngine;

// A one-shot effect on a monster (the shot_ready flash of ground_zom_aniplayer). Setting work starts it:
// work_ready and ani_start go true and my_render is shown; after a short time it ends by itself
// (work, work_ready, ani_start false, my_render hidden). The GameObject needs a Renderer.
public class eff_play : MonoBehaviour {
	
	public bool work;
	public bool work_ready;
	public bool ani_start;
	public Renderer my_render;
	
	private const float play_length = 0.5f;
	private float start_time;
	
	void Awake()
	{
		if(my_render == null)
			my_render = renderer;
		if(my_render != null)
			my_render.enabled = false;
	}
	
	void Update()
	{
		if(!work)
			return;
		
		if(!work_ready)
		{
			work_ready = true;
			ani_start = true;
			start_time = Time.time;
			my_render.enabled = true;
		}
		else if(ani_start && start_time + play_length < Time.time)
		{
			my_render.enabled = false;
			work = false;
			work_ready = false;
			ani_start = false;
		}
	}
}
