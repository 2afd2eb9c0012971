using UnityEngine;

// The fog smoke at the screen's side (FogController). Nothing is drawn: smoke_work is whether it is on.
public class smoke_chager : MonoBehaviour {
	
	public bool smoke_work;
	
	public void smoke_on()
	{
		smoke_work = true;
	}
	
	public void smoke_off()
	{
		smoke_work = false;
	}
}
