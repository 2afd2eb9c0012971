/*
 * Drives one price tag. Init finds the Label and Numbers children and, depending on bPremiumShop,
 * initialises either a PriceNum or a DollarPriceNum; the update calls then set the currency icon
 * and the shown number.
 */
using UnityEngine;

public class BuyMg : MonoBehaviour {
	
	public Transform LabelTrans;
	public Transform NumbersTrans;

	public UISlicedSprite LabelBase;

	public PriceNum PriceNumBase;
	public DollarPriceNum DollarPriceNumBase;

	public float MyPos;

	public bool bPremiumShop;

	public void Init()
	{
		LabelTrans = transform.Find ("Label");
		NumbersTrans = transform.Find ("Numbers");

		LabelBase = LabelTrans.GetComponent("UISlicedSprite") as UISlicedSprite;

		// Only one number component is fetched. Update_Price therefore matches the non-premium
		// setup, and Update_ShopPrice matches the premium one.
		if( bPremiumShop )
		{
			DollarPriceNumBase = NumbersTrans.GetComponent("DollarPriceNum") as DollarPriceNum;
			DollarPriceNumBase.Init();
		}
		else
		{
			PriceNumBase = NumbersTrans.GetComponent("PriceNum") as PriceNum;
			PriceNumBase.Init();
		}

	}

	public void Update_Price(int _Type, int _Price)
	{
		// Type 1 shows the gold icon and type 2 the cash icon. Any other value keeps the current
		// sprite.
		if( _Type == 1 )
		{
			LabelBase.spriteName = "icon_gold";
		}
		else if( _Type == 2 )
		{
			LabelBase.spriteName = "icon_cash";
		}

		PriceNumBase.Update_Numbers(_Price);
	}

	public void Update_ShopPrice(int _Type, float _Price)
	{
		if( _Type == 1 )
		{
			LabelBase.spriteName = "icon_gold";
		}
		else if( _Type == 2 )
		{
			LabelBase.spriteName = "icon_cash";
		}
		
		DollarPriceNumBase.Update_Numbers(_Price);
	}

	/// <summary>
	/// Only y changes: true restores MyPos, and false parks the tag at y = 10000.
	/// </summary>
	public void Update_Show( bool _check )
	{
		if( _check )
		{
			transform.localPosition = new Vector3( transform.localPosition.x, MyPos, transform.localPosition.z );
		}
		else
		{
			transform.localPosition = new Vector3( transform.localPosition.x, 10000f, transform.localPosition.z );
		}
	}
}
