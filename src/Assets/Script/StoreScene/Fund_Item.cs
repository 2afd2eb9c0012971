/*
 * Displays one premium item in the store, with a caption on the "Label" child and a sprite on the
 * "Item_Tex" child. The sprite's atlas is taken from entry 0 of the atlas manager that Start finds
 * by name.
 */
using UnityEngine;

public class Fund_Item : MonoBehaviour {

	public  Transform    LabelBGTrans;
	public  Transform    ItemTexTrans;
	public  UISprite     ItemTexBase;
	public  UILabel      UILabelBase;
	public StoreAtalsMg  StoreAtalsBase;
	void Start () {
		LabelBGTrans     = transform.Find("_BG");
		ItemTexTrans     = transform.Find("Item_Tex");
		ItemTexBase      = ItemTexTrans.GetComponent("UISprite")as UISprite;
		StoreAtalsBase   = GameObject.Find("10 AtlasMg").GetComponent("StoreAtalsMg") as StoreAtalsMg;
		UILabelBase      = transform.Find("Label").GetComponent("UILabel")as UILabel;
	}
	
	public void Update_Label (string _Label){
		UILabelBase.text = _Label;
	}
	
	public void Update_Item (string _tex){
		ItemTexBase.spriteName  = _tex;
		// Scale follows the sprite's inner size in the current atlas divided by 2.133, so a
		// 64-wide sprite gets an x scale of about 30.
		ItemTexTrans.localScale = new Vector3(ItemTexBase.GetAtlasSprite().inner.width/2.133f, ItemTexBase.GetAtlasSprite().inner.height/2.133f, 1);
	}
	
	public void Update_Altas (){
		ItemTexBase.atlas       = StoreAtalsBase.PreiumBigAtas[0];
	}
}
