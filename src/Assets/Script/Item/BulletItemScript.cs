using UnityEngine;

public class BulletItemScript : MonoBehaviour {
	private float DestroyCount;
	public int Bullet;
	public float DestroyDeley;
	// Use this for initialization
	void Start () {
		DestroyCount = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		// The item removes itself once DestroyDeley seconds have passed since Start, unless
		// DestroyItem removes it sooner.
		if (DestroyCount + DestroyDeley < Time.time) {
			Destroy (gameObject);
		}
	}
	public int GetBulletItem(){
		return Bullet;
	}
	public void DestroyItem(){
		Destroy (gameObject);
	}
}
