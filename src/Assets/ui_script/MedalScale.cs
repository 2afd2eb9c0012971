/*
 * Shrinks a medal's scale toward a target width and height, then plays the MEDAL sound and starts
 * a short camera shake once. Each frame, Update cuts 8 from any axis still above its target, and
 * the finished flag stops all work after the snap.
 */
using UnityEngine;

public class MedalScale : MonoBehaviour
{
    //원본 크기 저장 벡터
    Vector3 beforeScale;
    public ShakeCam ShakeCamScript;
    //게임 종료 상태 유무
    bool finished;
    //메달 목표 크기 저장 int
    public int width;
    public int height;
    SoundMgr soundMgr;

	// Use this for initialization
	void Start () {
        beforeScale = transform.localScale;
        // This needs an active object named Main Camera with a SoundMgr; otherwise GameObject.Find
        // returns null and this line throws.
        soundMgr = GameObject.Find("Main Camera").GetComponent<SoundMgr>();
	}
	
	// Update is called once per frame
	void Update () {
        if (!finished)
        {
            if (transform.localScale.x > width)
            {
                transform.localScale += new Vector3(-8, 0, 0);
                // Finishing needs both axes at or below target, so the axis that arrives last
                // triggers it. For example, x 100 with width 62 goes 92, 84, 76, 68, 60, then
                // snaps to 62.
                if (transform.localScale.x <= width)
                {
                    if (transform.localScale.y <= height)
                    {
                        transform.localScale = new Vector3(width, height, transform.localScale.z);
                        soundMgr.PlaySound("MEDAL");
                        finished = true;
                        shake();
                    }
                }
            }

            if (transform.localScale.y > height)
            {
                transform.localScale += new Vector3(0, -8, 0);
                if (transform.localScale.x <= width)
                {
                    if (transform.localScale.y <= height)
                    {
                        transform.localScale = new Vector3(width, height, transform.localScale.z);
                        soundMgr.PlaySound("MEDAL");
                        finished = true;
                        shake();
                    }
                }
            }
        }

	}
    private void shake()
    {
        ShakeCamScript.shake_work = false;
        ShakeCamScript.shaketime = 0.2f;
        ShakeCamScript.shake_work = true;

    }
}
