using UnityEngine;

// 로딩 화면 ("Loading") : TimeCount 마다 LoadingCount 를 1씩 올린다 (건너뛰지 않는다)
// MaxCount 에 닿으면 로딩 완료 : Loading = false, 화면 밖으로 숨긴다
public class LoadingMg : MonoBehaviour {

	public int LoadingCount = 0;
	public int MaxCount = 12;
	public float TimeCount = 0.1f;
	public float NowTime = 0.0f;
	public bool Loading = true;

	void Update () {
		if(Loading && NowTime < Time.time)
		{
			NowTime = Time.time + TimeCount;
			LoadingCount++;
			transform.localEulerAngles = new Vector3(0, 0, LoadingCount * -30);
			if(LoadingCount >= MaxCount)
			{
				Loading = false;
				transform.localPosition = new Vector3(0, 10000, 0);
			}
		}
	}
}
