/*
 * Shows a fading hit overlay. AttackedMarkOn resets it to half alpha, and Update fades it by 0.05
 * per frame until it is hidden. ZedMark holds it at a fixed faint alpha and pauses the fade, or
 * clears it.
 */
using UnityEngine;

public class AttackedMarkScript : MonoBehaviour {
	GUITexture texture;
	bool isZed = false;
    public GUITexture ZedTexture;

	// Use this for initialization
	void Start () {
		texture = this.GetComponent<GUITexture>();
		Color temp = texture.color;
		temp.a = 0.5f;
		texture.color = temp;
	}
	
	// Update is called once per frame
	void Update () {
		if (isZed)
		{
			return;
		}
		if (texture.color.a > 0)
		{
			Color temp = texture.color;
			// Starting from 0.5, about ten frames bring alpha to zero, and the following frame
			// disables the texture.
			temp.a -= 0.05f;
			texture.color = temp;
		}
		else
		{
			texture.enabled = false;
		}
	}

	public void AttackedMarkOn()
	{
		Color temp = texture.color;
		temp.a = 0.5f;
		texture.color = temp;
		texture.enabled = true;
	}

	public void ZedMark(bool _isZed)
	{
		isZed = _isZed;
		if(isZed)
		{
			Color temp = texture.color;
			temp.a = 0.2f;
			texture.color = temp;
			texture.enabled = true;
		}
		else
		{
			Color temp = texture.color;
			temp.a = 0f;
			texture.color = temp;
			texture.enabled = false;
		}
	}
}
