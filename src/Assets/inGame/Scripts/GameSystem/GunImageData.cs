/*
 * Swaps the material on myMeshRenderer to show the held item, either from the inspector-filled gun
 * array or by loading a material by name from Resources.
 */
using UnityEngine;

public class GunImageData : MonoBehaviour
{
    public MeshRenderer myMeshRenderer;
    public Material[] gun;      // 持ち物の画像

	/// <summary>
	/// 使い方 ： 持ちものが[0]にあったとすると、
	///　　　　　持ち物が選ばれた際に、SetGunImage(0)
	///　　　　　といれると持ちものの画像が切り替わる
	/// </summary>
	void Start()
	{
	}
	
	void Update()
	{
	}

    /// <summary>
    /// ゲーム画面中の持ちものの画像をセットする
    /// </summary>
    /// <param name="number">アイテムのID</param>
    public void SetGunImage(int number)
    {
		// number must be a valid index into gun, or this throws.
		myMeshRenderer.material = gun[number];
    }

    public void SetGunImage(string name)
    {
        myMeshRenderer.material = (Resources.Load("2d_gun_ingame/materials/" + name))as Material;
    }
}
