// Stand-in for NGUI 2.x (the UI library): widgets hold their state (text, font, colour, sprite, atlas, slider
// values) and nothing is drawn. A tap is what UICamera does: OnPress(true), OnPress(false), OnClick sent to the
// tapped GameObject; a drag goes to UIDragPanelContents, which moves its UIDraggablePanel, and the release hands
// the panel to a SpringPanel, as in NGUI.
using UnityEngine;

public class UIFont : Object { }

public class UIAtlas : Object
{
	public class Sprite
	{
		public string name;
		public Rect inner = new Rect(0, 0, 64, 64);
	}

	// blank art: any sprite name is a 64x64 sprite
	public Sprite GetSprite(string name) { return string.IsNullOrEmpty(name) ? null : new Sprite { name = name }; }
}

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline }
	public UIFont font;
	public string text = "";
	public Effect effectStyle;
	public Vector2 effectDistance;
}

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName = "";
	public UIAtlas.Sprite GetAtlasSprite() { return atlas == null ? new UIAtlas.Sprite { name = spriteName } : atlas.GetSprite(spriteName); }
}

public class UISlicedSprite : UISprite { }

public class UISlider : MonoBehaviour
{
	public float sliderValue = 1;
}

public class UIScrollBar : MonoBehaviour
{
	float _value;
	public float scrollValue { get { return _value; } set { _value = Mathf.Clamp01(value); } }
}

public class UIDraggablePanel : MonoBehaviour
{
	public Vector3 scale = new Vector3(0, 1, 0);

	public void Press(bool pressed)
	{
		if (!pressed) SpringPanel.Begin(gameObject, transform.localPosition, 13);
		else { SpringPanel sp = GetComponent<SpringPanel>(); if (sp != null) sp.enabled = false; }
	}

	public void Drag(Vector2 delta)
	{
		transform.localPosition += Vector3.Scale(new Vector3(delta.x, delta.y, 0), scale);
	}
}

public class UIDragPanelContents : MonoBehaviour
{
	public UIDraggablePanel draggablePanel;

	UIDraggablePanel Panel
	{
		get
		{
			if (draggablePanel == null)
				for (Transform t = transform; t != null && draggablePanel == null; t = t.parent)
					draggablePanel = t.GetComponent<UIDraggablePanel>();
			return draggablePanel;
		}
	}

	void OnPress(bool pressed) { if (enabled && Panel != null) Panel.Press(pressed); }
	void OnDrag(Vector2 delta) { if (enabled && Panel != null) Panel.Drag(delta); }
}

public class SpringPanel : MonoBehaviour
{
	public Vector3 target = Vector3.zero;
	public float strength = 10;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	// moves the panel toward target; stops (disables itself) on arrival
	void Update()
	{
		Vector3 p = transform.localPosition;
		float k = 1 - Mathf.Pow(2.718282f, -strength * Time.deltaTime);
		p = p + (target - p) * k;
		if ((target - p).sqrMagnitude < 0.0001f) { p = target; enabled = false; }
		transform.localPosition = p;
	}
}
