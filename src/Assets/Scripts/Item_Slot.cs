/*
 * Serializable group of the name label, background sprites and their transforms for one item slot.
 */
using UnityEngine;

[System.Serializable]
public class ItemsSlot
{
	public Transform ItemNameTrans;
	public Transform ItemBGTrans;
	
	public Transform LabelTrans;
	public Transform LabelBgTrans;
	
	public UILabel   ItemNameBase;
	public UISprite  ItemBGBase;
	
	public UILabel   LabelBase;
	public UISprite  LabelBgBase;
}
