/*
 * Forwards a click on one catalog tab to the CatalogMg on "02 Catalog", using the 1-based index
 * that CatalogMg assigns through setIndex.
 */
using UnityEngine;

public class CatalogClick : MonoBehaviour {

	[SerializeField]
	CatalogMg Catalogbase;

	[SerializeField]
	int CatalogIndex;

	void Start () 
	{
		Catalogbase = GameObject.Find ("02 Catalog").GetComponent ("CatalogMg") as CatalogMg;
	}
	

	public void setIndex( int _index )
	{
		CatalogIndex = _index;
	}


	void Update () 
	{
	
	}

	void OnClick()
	{

		// Clicks count only while the StoreTouch pref is 1, which CatalogMg sets in its Init.
		if( PlayerPrefs.GetInt( "StoreTouch" ) == 1 )
		{
			CommonMg.Instance().PlaySound( "YES" );
			
			Catalogbase.Update_SelectCatalog( CatalogIndex );
		}

	}
}
