using UnityEngine;

/// <summary>
/// Shakes the camera when shake_work is set and one of the shake times is positive.
/// </summary>
public class ShakeCam : MonoBehaviour {

	//카메라를 흔드는 시간
	public float		shaketime;
	private float		shake_checktime;
	public float		small_shaketime;
	private float		small_shake_checktime;
	public float		gun_shaketime;
	private float		gun_shake_checktime;
	//카메라를 흔드는양..
	public float 		shakeAmount = 0.1f;
	public float		small_shakeAmount = 0.05f;
	public float		gun_shakeAmount = 0.1f;
	//카메라의 Transform.
	public Transform	my_transform;
	//카메라 흔드는지 안흔드는지 판단..
	public bool 		shake_work;

	GameSystemMgrScript systemMgr;
	
	// Use this for initialization
	void Start () {
		//카메라의 Transform..
		my_transform = transform;
		systemMgr = GameObject.Find ("GameSystemMgr").GetComponent<GameSystemMgrScript> ();
	}
	//각 프레임마다 
	void Update () {
		//카메라를 흔드는게 아니면 빠져 나가고...
		if(shake_work==false)
			return;

		if (systemMgr.GameState == "Pause")
			return;
		//카메라 최초 좌표..
		Vector3 normalPos;
		normalPos.x = 0.0f;
		normalPos.y = 0.0f;
		normalPos.z = 0.0f;
		//바닥에 대포 몇발으로 흔들리는 시간 설정..
		if(shaketime>0){
			small_shaketime = 0f;
			gun_shaketime = 0f;
			shake_checktime = Time.timeSinceLevelLoad + shaketime;
			shaketime =0.0f;
		}else if(small_shaketime>0){
			gun_shaketime = 0f;
			small_shake_checktime = Time.timeSinceLevelLoad+small_shaketime;
			small_shaketime = 0.0f;
		}else if(gun_shaketime>0){
			gun_shake_checktime = Time.timeSinceLevelLoad + gun_shaketime;
			gun_shaketime = 0.0f;
		}
		//시간을 체크해서 시간내에만 흔들리게..
		if(shake_checktime >= Time.timeSinceLevelLoad)
		{ 
			//카메라 위치..
			Vector3 calc_Pos = Random.insideUnitSphere * shakeAmount;
			normalPos.x = calc_Pos.x;
			normalPos.y = calc_Pos.y;
			normalPos.z = calc_Pos.z;
			//카메라 적용..
			my_transform.localPosition = normalPos; 
		}
		//버튼 누를때 흔들리게..
		else if(small_shake_checktime >= Time.timeSinceLevelLoad)
		{ 
			Vector3 calc_Pos = Random.insideUnitSphere * small_shakeAmount;
			normalPos.x = calc_Pos.x;
			normalPos.y = calc_Pos.y;
			normalPos.z = calc_Pos.z;
			my_transform.localPosition = normalPos; 			
		}
		//대포 한발 쏠때마다 흔들리게..
		else if(gun_shake_checktime >= Time.timeSinceLevelLoad)
		{
			Vector3 calc_Pos = Random.insideUnitSphere * gun_shakeAmount;
			// The gun shake keeps x at zero and negates z, so it only jitters vertically and in
			// depth.
			normalPos.x = 0;
			normalPos.y = 0+calc_Pos.y;
			normalPos.z = 0-calc_Pos.z;
			my_transform.localPosition = normalPos; 			
		}
		//안넘어 왔으니.. 흔들리는걸 초기화..
		else
		{
			gun_shaketime = 0f;
			small_shaketime = 0f;
			shaketime =0.0f;
			
			// Rest position is the local origin, so the parent must place the camera.
			my_transform.localPosition = normalPos; 
			
			shake_work = false; 
		}
	}
}
