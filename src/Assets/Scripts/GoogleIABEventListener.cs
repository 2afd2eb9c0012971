using UnityEngine;

// 구글 인앱 결제의 결과를 게임에 알려주는 스크립트
// Success gives the pack (InAPP_Gold(1) / InAPP_Cash(1)), failure gives (0), on the kind of the product id
// ("azhg[p].gold_<vol>" or "azhg[p].fund_<vol>"). Either way the request is no longer pending.
public class GoogleIABEventListener : MonoBehaviour
{
	/// <summary>
	/// The events are static, so unsubscribing in OnDisable keeps a disabled or destroyed listener
	/// from being called.
	/// </summary>
	void OnEnable()
	{
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
	}
	
	void OnDisable()
	{
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
	}
	
	void purchaseSucceededEvent(GooglePurchase purchase)
	{
		Answer(purchase.productId, 1);
	}
	
	void purchaseFailedEvent(string error)
	{
		// the pending product is the one InAppMG asked for
		string productId = null;
		// The failure event carries no product id, so the first entry of ProductIdentifiers is
		// used. With no InAppMG or an empty list, Answer returns at once and ContectCheck is left
		// as it was.
		InAppMG inAppMG = FindInAppMG();
		if(inAppMG != null && inAppMG.ProductIdentifiers != null && inAppMG.ProductIdentifiers.Length > 0)
			productId = inAppMG.ProductIdentifiers[0];
		
		Answer(productId, 0);
	}
	
	private void Answer(string productId, int select)
	{
		// 구매 요청 중이 아니면 무시
		if(PlayerPrefs.GetInt("ContectCheck") != 1 || productId == null)
			return;
		
		// An id matching neither kind still clears the pending state below.
		if(productId.Contains(".gold_"))
		{
			Gold_BuyCountorl gold = FindObjectOfType(typeof(Gold_BuyCountorl)) as Gold_BuyCountorl;
			if(gold != null)
				gold.InAPP_Gold(select);
		}
		else if(productId.Contains(".fund_"))
		{
			Fund_BuyCountorl fund = FindObjectOfType(typeof(Fund_BuyCountorl)) as Fund_BuyCountorl;
			if(fund != null)
				fund.InAPP_Cash(select);
		}
		
		// 구매 요청 끝
		PlayerPrefs.SetInt("ContectCheck", 0);
		
		// Hides the loading indicator that stays shown while the request is pending.
		InAppMG inAppMG = FindInAppMG();
		if(inAppMG != null)
		{
			inAppMG.ContectCheck = false;
			if(inAppMG.Loading_ConnectMG != null)
				inAppMG.Loading_ConnectMG.Update_Show(false);
		}
	}
	
	private InAppMG FindInAppMG()
	{
		GameObject inAppObj = GameObject.Find("#InAppMG");
		if(inAppObj == null)
			return null;
		return inAppObj.GetComponent("InAppMG") as InAppMG;
	}
}
