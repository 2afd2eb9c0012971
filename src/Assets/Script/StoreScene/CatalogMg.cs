/*
 * Builds and drives the three top catalog tabs of the store. Init finds each tab's label and touch
 * area by child name, gives each CatalogClick its 1-based index, and renames the children. It also
 * sets fonts and captions by system language and finds the sub-catalog and body managers. A tab
 * click comes back through Update_SelectCatalog, which highlights the tab, tells BodyShowMg to
 * show that catalog with its first sub-type, and passes the index on to SubCatalogMg. The Click_
 * methods change only the look: select box position and width, label scale and colour.
 */
using UnityEngine;

public class CatalogMg : MonoBehaviour {
	
	[SerializeField]
	Transform[] 	 		  CatalogTrans;

	[SerializeField]
	Transform[] 	 		  TouchTrans;

	[SerializeField]
	Transform   			  SelectBox;

	[SerializeField]
	CatalogClick[]	   		  CatalogClickBase;

	SubCatalogMg SubCatalogBase;

	BodyShowMg BodyShowBase;

	
	/// <summary>
	/// Tab count, fixed at 3 in Init. The captions and the Click_ methods index slots 0 to 2
	/// directly.
	/// </summary>
	int Maxs;
	[SerializeField] 
	UILabel[]					CataLogLabelBase;


	// Use this for initialization
	void Start () 
	{
		// Start only highlights the guns tab. BodyShowMg selects the guns panel on its own in its
		// Set_Trans.
		Init ();
		Click_GUNS ();
	}

	void Init()
	{

		// Enables tab clicks, since CatalogClick.OnClick ignores clicks unless this pref is 1.
		PlayerPrefs.SetInt("StoreTouch", 1);
		
		Maxs = 3;
		CatalogTrans 	 = new Transform[Maxs];
		TouchTrans 		 = new Transform[Maxs];
		CataLogLabelBase = new UILabel[Maxs];

		SelectBox 		 = transform.Find ("SelectBox");
		CatalogClickBase = new CatalogClick[Maxs];
		
		for (int n = 0; n < CatalogTrans.Length; n++) 
		{
			// Children are named "01 Label" to "03 Label", with matching "0n TouchBase" entries.
			// The loop stops at the first missing label and leaves the later slots null.
			CatalogTrans [n] = transform.Find ("0" + (n + 1) + " Label");
			if ( !CatalogTrans [n] ) {
				break;		
			}
			TouchTrans [n] = transform.Find ("0" + (n + 1) + " TouchBase");
			CataLogLabelBase [n] = CatalogTrans [n].GetComponent ("UILabel") as UILabel;
			CatalogClickBase [n] = TouchTrans [n].GetComponent ("CatalogClick") as CatalogClick;
			// Indices are 1-based to match Update_SelectCatalog.
			CatalogClickBase [n].setIndex (n + 1);

			// After this renaming the "0n Label" names no longer exist, so the lookup above works
			// only once per object.
			if (n == 0) 
			{
				CatalogTrans [n].name = "01 GUNS";
				TouchTrans [n].name = "GUNS_touchBase";
			} 
			else if (n == 1) 
			{
				CatalogTrans [n].name = "02 ITEM";
				TouchTrans [n].name = "ITEM_touchBase";
			} 
			else
			{
				CatalogTrans [n].name = "03 PREMIUM SHOP";
				TouchTrans [n].name = "PREMIUM_touchBase";
			}
		}

		// Korean gets the Korean font and captions. English and every other language share the
		// bebas font and the English captions.
		switch (Application.systemLanguage) 
		{
		case  SystemLanguage.Korean:
			for (int n = 0; n < CataLogLabelBase.Length; n++) 
			{
				
				CataLogLabelBase [n].font = Resources.Load ("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
				
			}

			CataLogLabelBase [0].text = "총기";
			CataLogLabelBase [1].text = "아이템";
			CataLogLabelBase [2].text = "프리미엄";
			break;
		case  SystemLanguage.English:
			for (int n = 0; n < CataLogLabelBase.Length; n++) 
			{

				CataLogLabelBase [n].font = Resources.Load ("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				
			}

			CataLogLabelBase [0].text = "GUNS";
			CataLogLabelBase [1].text = "ITEMS";
			CataLogLabelBase [2].text = "PREMIUM SHOP";
			break;
		default:
			for (int n = 0; n < CataLogLabelBase.Length; n++) 
			{
				
				CataLogLabelBase [n].font = Resources.Load ("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				
			}
			
			CataLogLabelBase [0].text = "GUNS";
			CataLogLabelBase [1].text = "ITEMS";
			CataLogLabelBase [2].text = "PREMIUM SHOP";
			break;
		}


		

		// Both objects must exist under these names when Start runs; if either is missing,
		// GetComponent is called on null and Init throws.
		SubCatalogBase = GameObject.Find ("03 SUB_Catalog").GetComponent ("SubCatalogMg") as SubCatalogMg;
		BodyShowBase = GameObject.Find ("04 BODY").GetComponent ("BodyShowMg") as BodyShowMg;
	}

	/// <summary>
	/// Example: index 2 highlights ITEMS and sets the body catalog to ITEMS before selecting use
	/// items, so the item panel appears. Any value outside 1 to 3 skips the highlight and the body
	/// but still reaches SubCatalogMg.
	/// </summary>
	public void Update_SelectCatalog( int _index )
	{
		if( _index == 1 )
		{
			Click_GUNS();
			BodyShowBase.Set_CatalogType( _index );
			BodyShowBase.Set_GUNSType( 1 );
		}
		else if( _index == 2 )
		{
			Click_ITEMS();
			BodyShowBase.Set_CatalogType( _index );
			BodyShowBase.Set_ITEMSType( 1 );
		}
		else if( _index == 3 )
		{
			Click_PREMIUMSHOP();
			BodyShowBase.Set_CatalogType( _index );
			BodyShowBase.Set_MySHOPType( 1 );
		}

		SubCatalogBase.Update_SubMenuIndex( _index );


	}

	void Click_GUNS()
	{
		// The box sits under the selected tab with y at 118.5. Its x is -198 for guns, -108.5 for
		// items and -11.4 for premium, where the box is also widened from 84 to 104.
		SelectBox.localPosition = new Vector3 (-198f, 118.5f, 0f);
		SelectBox.localScale = new Vector3(84f,30f,1f);

		// The selected label is drawn two units larger than the others: 16 against 14 in Korean,
		// and 20 against 18 otherwise.
		switch (Application.systemLanguage) 
		{
		case  SystemLanguage.Korean:
			CatalogTrans[0].localScale = new Vector3(16f,16f,1f);
			CatalogTrans[1].localScale = new Vector3(14f,14f,1f);
			CatalogTrans[2].localScale = new Vector3(14f,14f,1f);
			break;
		case  SystemLanguage.English:
			CatalogTrans[0].localScale = new Vector3(20f,20f,1f);
			CatalogTrans[1].localScale = new Vector3(18f,18f,1f);
			CatalogTrans[2].localScale = new Vector3(18f,18f,1f);
			break;
		default:
			CatalogTrans[0].localScale = new Vector3(20f,20f,1f);
			CatalogTrans[1].localScale = new Vector3(18f,18f,1f);
			CatalogTrans[2].localScale = new Vector3(18f,18f,1f);
			break;
		}

		// The selected caption is gold-toned (0.9, 0.7, 0.01), and the others are light grey at
		// 0.9.
		CataLogLabelBase [0].color = new Color (0.9f, 0.7f, 0.01f);
		CataLogLabelBase [1].color = new Color (0.9f, 0.9f, 0.9f);
		CataLogLabelBase [2].color = new Color (0.9f, 0.9f, 0.9f);
	}

	void Click_ITEMS()
	{

		SelectBox.localPosition = new Vector3 (-108.5f, 118.5f, 0f);
		SelectBox.localScale = new Vector3(84f,30f,1f);
		
		switch (Application.systemLanguage) 
		{
		case  SystemLanguage.Korean:
			CatalogTrans[0].localScale = new Vector3(14f,14f,1f);
			CatalogTrans[1].localScale = new Vector3(16f,16f,1f);
			CatalogTrans[2].localScale = new Vector3(14f,14f,1f);
			break;
		case  SystemLanguage.English:
			CatalogTrans[0].localScale = new Vector3(18f,18f,1f);
			CatalogTrans[1].localScale = new Vector3(20f,20f,1f);
			CatalogTrans[2].localScale = new Vector3(18f,18f,1f);
			break;
		default:
			CatalogTrans[0].localScale = new Vector3(18f,18f,1f);
			CatalogTrans[1].localScale = new Vector3(20f,20f,1f);
			CatalogTrans[2].localScale = new Vector3(18f,18f,1f);
			break;
		}


		CataLogLabelBase [0].color = new Color (0.9f, 0.9f, 0.9f);
		CataLogLabelBase [1].color = new Color (0.9f, 0.7f, 0.01f);
		CataLogLabelBase [2].color = new Color (0.9f, 0.9f, 0.9f);


	}

	void Click_PREMIUMSHOP()
	{
		SelectBox.localPosition = new Vector3 (-11.4f, 118.5f, 0f);
		SelectBox.localScale = new Vector3(104f,30f,1f);



		switch (Application.systemLanguage) 
		{
		case  SystemLanguage.Korean:
			CatalogTrans[0].localScale = new Vector3(14f,14f,1f);
			CatalogTrans[1].localScale = new Vector3(14f,14f,1f);
			CatalogTrans[2].localScale = new Vector3(16f,16f,1f);
			break;
		case  SystemLanguage.English:
			CatalogTrans[0].localScale = new Vector3(18f,18f,1f);
			CatalogTrans[1].localScale = new Vector3(18f,18f,1f);
			CatalogTrans[2].localScale = new Vector3(20f,20f,1f);	
			break;
		default:
			CatalogTrans[0].localScale = new Vector3(18f,18f,1f);
			CatalogTrans[1].localScale = new Vector3(18f,18f,1f);
			CatalogTrans[2].localScale = new Vector3(20f,20f,1f);
			break;
		}



		CataLogLabelBase [0].color = new Color (0.9f, 0.9f, 0.9f);
		CataLogLabelBase [1].color = new Color (0.9f, 0.9f, 0.9f);
		CataLogLabelBase [2].color = new Color (0.9f, 0.7f, 0.01f);

	}




}
