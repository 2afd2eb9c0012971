/*
 * Switches the store body between content panels by moving them: the panel being shown goes to
 * local (0, -13, 0) and the one remembered in BeforeTrans is pushed out to y = 10000. Start runs
 * Set_Trans, which looks up the panels and their content managers by name and then selects the
 * guns catalog. The Set_* methods take 1-based menu numbers. Each stores the chosen type, forwards
 * the sub-index to the matching content manager and to ItemMG, and finishes with
 * Update_CatalogType. That method picks the panel from MyCatalogType and then from the item or
 * shop sub-type, so a sub-type setter only changes the visible panel when MyCatalogType already
 * matches it.
 */
using UnityEngine;

public class BodyShowMg : MonoBehaviour {

	public Transform Guns;
	/// <summary>
	/// Two entries: index 0 is the use-items panel and 1 the perk-items panel. Set_Trans fills them
	/// only when LiteVersion is false.
	/// </summary>
	public Transform[] ITems;
	/// <summary>
	/// Index 0 is the DA_FUND panel and 1 the GOLD panel, also filled by Set_Trans only when
	/// LiteVersion is false.
	/// </summary>
	public Transform[] PremiumShop;

	public enum CatalogType
	{
		GUNS = 0,
		ITEMS,
		PREMIUMSHOP
	};
	public CatalogType MyCatalogType;

	public enum GUNSType
	{
		HANDGUN = 0,
		AUTOMATIC,
		SHOTGUN,
		SNIPER_RIFLE
	};
	public GUNSType MyGUNSType;



	public enum ITEMSType
	{
		USE = 0,
		PERK
	};
	public ITEMSType MyITEMSType;



	public enum SHOPType
	{
		DA_FUND = 0,
		GOLD
	};
	public SHOPType MySHOPType;

	/// <summary>
	/// The panel shown last. Every switch hides it before showing the new one, so it has to hold a
	/// panel before the first switch; Set_Trans sets it to Guns for that.
	/// </summary>
	public Transform BeforeTrans;

	public Guns_ContentMG GunsContentMG;
	public PerkItems_ContentMG PerkItemsContentMG;
	public UseItems_ContentMG UseItemsContentMG;

	public FundShop_ContentMG FundShopContentMG;
	public GoldShop_ContentMG GoldShopContentMG;

	public ItemMg ItemMG;

	public bool LiteVersion;


	/// <summary>
	/// Maps 1, 2 and 3 to GUNS, ITEMS and PREMIUMSHOP. Any other value keeps the current type but
	/// still refreshes the panels.
	/// </summary>
	public void Set_CatalogType( int _Select )
	{
		switch( _Select )
		{
		case 1:			MyCatalogType = CatalogType.GUNS;			break;
		case 2:			MyCatalogType = CatalogType.ITEMS;			break;
		case 3:			MyCatalogType = CatalogType.PREMIUMSHOP;	break;
		}
		
		Update_CatalogType();
	}

	public void Set_GUNSType( int _Select )
	{
		// Lets this run before Start has done the lookup. Set_Trans fills GunsContentMG and
		// ItemMG, and it also resets the view to the guns catalog.
		if( !GunsContentMG )
		{
			Set_Trans();
		}


		// Every gun sub-type uses the one Guns panel, so only the content manager's sub-index and
		// the ItemMG name change. The first ItemMG argument is 1, the guns catalog number.
		switch( _Select )
		{
		case 1:			
			GunsContentMG.Update_SubCatalogIndex(1);
			
			MyGUNSType = GUNSType.HANDGUN;		
			ItemMG.Update_ItemName( 1, 1 );
			break;
		case 2:			
			GunsContentMG.Update_SubCatalogIndex(2);
			
			MyGUNSType = GUNSType.AUTOMATIC;		
			ItemMG.Update_ItemName( 1, 2 );
			break;
		case 3:			
			GunsContentMG.Update_SubCatalogIndex(3);
			
			MyGUNSType = GUNSType.SHOTGUN;			
			ItemMG.Update_ItemName( 1, 3 );
			break;
		case 4:			
			GunsContentMG.Update_SubCatalogIndex(4);
			
			MyGUNSType = GUNSType.SNIPER_RIFLE;	
			ItemMG.Update_ItemName( 1, 4 );
			break;
		}

		Update_CatalogType();
	}

	
	/// <summary>
	/// Unlike Set_GUNSType, there is no lookup here, so Set_Trans must already have run. ItemMG
	/// gets catalog number 2 with the sub-index.
	/// </summary>
	public void Set_ITEMSType( int _Select )
	{
		switch( _Select )
		{
		case 1:			
			MyITEMSType = ITEMSType.USE;
			ItemMG.Update_ItemName( 2, 1 );
			UseItemsContentMG.Update_SubCatalogIndex(1);
			
			break;
		case 2:			
			MyITEMSType = ITEMSType.PERK;			
			ItemMG.Update_ItemName( 2, 2 );
			
			PerkItemsContentMG.Update_SubCatalogIndex(2);
			break;
		}
		
		Update_CatalogType();
	}

	/// <summary>
	/// ItemMG gets catalog number 3. Here 1 selects DA_FUND and 2 selects GOLD.
	/// </summary>
	public void Set_MySHOPType( int _Select )
	{
		switch( _Select )
		{
		case 1:			
			MySHOPType = SHOPType.DA_FUND;		
			ItemMG.Update_ItemName( 3, 1 );
			FundShopContentMG.Update_SubCatalogIndex(1);
			break;
		case 2:			
			MySHOPType = SHOPType.GOLD;			
			ItemMG.Update_ItemName( 3, 2 );
			GoldShopContentMG.Update_SubCatalogIndex(2);
			break;
		}
		
		Update_CatalogType();
	}


	void Set_Trans()
	{
		Guns = GameObject.Find ("#Content_GUNS").transform;
		// In LiteVersion only the guns panel is looked up, so ITems and PremiumShop keep whatever
		// values were assigned in the Inspector.
		if( !LiteVersion )
		{
			ITems = new Transform[2];
			ITems[0] = GameObject.Find ("#Content_ITEMS_USE").transform;
			ITems[1] = GameObject.Find ("#Content_ITEMS_PERK").transform;
			PremiumShop = new Transform[2];
			PremiumShop[0] = GameObject.Find ("#Content_PREMIUMSHOP_DA-FUND").transform;
			PremiumShop[1] = GameObject.Find ("#Content_PREMIUMSHOP_GLOD").transform;
		}

		// Gives the first switch a panel to hide. Hiding Guns and then showing Guns again leaves
		// it visible.
		BeforeTrans = Guns;

		GunsContentMG = Guns.GetComponent("Guns_ContentMG") as Guns_ContentMG;
		GunsContentMG.Init ();
		if( !LiteVersion )
		{
			UseItemsContentMG = ITems[0].GetComponent("UseItems_ContentMG") as UseItems_ContentMG;
			PerkItemsContentMG = ITems[1].GetComponent("PerkItems_ContentMG") as PerkItems_ContentMG;
		}


		// ItemMg is read from the #ListMenu child of this object, not from a scene-wide search.
		ItemMG = transform.Find("#ListMenu").GetComponent("ItemMg") as ItemMg;

		if( !LiteVersion )
		{
			FundShopContentMG = PremiumShop[0].GetComponent("FundShop_ContentMG") as FundShop_ContentMG;
			GoldShopContentMG = PremiumShop[1].GetComponent("GoldShop_ContentMG") as GoldShop_ContentMG;
		}



		// Ends by showing the guns panel: Guns is moved off-screen and then straight back to (0,
		// -13, 0).
		Set_CatalogType( 1 );
	}
	
	public void Update_CatalogType()
	{
		switch( MyCatalogType )
		{
		// Example: coming from the perk panel, ITems[1] goes to y = 10000, Guns goes to (0, -13,
		// 0), and Guns becomes BeforeTrans.
		case CatalogType.GUNS :				BeforeTrans.localPosition = new Vector3(0,10000,0);	Guns.localPosition = new Vector3( 0, -13, 0 );	BeforeTrans = Guns;					break;
		case CatalogType.ITEMS :	 		Update_ITEMSType();					break;
		case CatalogType.PREMIUMSHOP :		Update_SHOPType();					break;
		}
	}
	
	public void Update_GUNSType()
	{
		switch( MyGUNSType )
		{
		case GUNSType.HANDGUN :				break;
		case GUNSType.AUTOMATIC :			break;
		case GUNSType.SHOTGUN :				break;
		case GUNSType.SNIPER_RIFLE :	 		break;
		}
	}
	
	public void Update_ITEMSType()
	{
		switch( MyITEMSType )
		{
		case ITEMSType.USE :				BeforeTrans.localPosition = new Vector3(0,10000,0);		ITems[0].localPosition = new Vector3( 0, -13, 0 );					BeforeTrans = ITems[0];	break;
		case ITEMSType.PERK :		 		BeforeTrans.localPosition = new Vector3(0,10000,0);		ITems[1].localPosition = new Vector3( 0, -13, 0 );					BeforeTrans = ITems[1];	break;
		}
	}
	
	
	public void Update_SHOPType()
	{
		switch( MySHOPType )
		{
		case SHOPType.DA_FUND :				BeforeTrans.localPosition = new Vector3(0,10000,0);		PremiumShop[0].localPosition = new Vector3( 0, -13, 0 );			BeforeTrans = PremiumShop[0];	break;
		case SHOPType.GOLD :				BeforeTrans.localPosition = new Vector3(0,10000,0);		PremiumShop[1].localPosition = new Vector3( 0, -13, 0 );			BeforeTrans = PremiumShop[1];	break;
		}
	}
	
	void Start () 
	{

		Set_Trans ();
	}
	
	void Update () 
	{
	
	}
}
