// Stand-in for Prime31's Google billing plug-in (GoogleIAB, GoogleIABManager's result events). Billing is not
// rebuilt: every purchase fails (unpaid). Only a test's own call sets AnswerPaid or Silent.
using System;
using System.Collections.Generic;

public class GooglePurchase
{
	public string productId;
	public string orderId;
}

public static class GoogleIAB
{
	public static bool AnswerPaid;	// set only by a test
	public static bool Silent;	// set only by a test: billing never answers
	public static readonly List<string> Requests = new List<string>();

	public static void init(string publicKey) { Requests.Add("init"); }
	public static void queryInventory(string[] skus) { Requests.Add("queryInventory " + string.Join(",", skus)); }
	public static void consumeProduct(string sku) { Requests.Add("consume " + sku); }
	public static void purchaseProduct(string sku)
	{
		Requests.Add("purchase " + sku);
		UnityEngine.Engine.Log("[billing] purchase " + sku + (Silent ? ": no answer" : AnswerPaid ? ": paid" : ": unpaid"));
		if (Silent) return;
		// the answer comes later, as from the store app
		GooglePurchase purchase = new GooglePurchase { productId = sku, orderId = "order" + Requests.Count };
		bool paid = AnswerPaid;
		UnityEngine.Engine.NextFrame.Add(() =>
		{
			if (paid) GoogleIABManager.purchaseSucceededEvent?.Invoke(purchase);
			else GoogleIABManager.purchaseFailedEvent?.Invoke("User canceled");
		});
	}
}

public static class GoogleIABManager
{
	public static Action<GooglePurchase> purchaseSucceededEvent;
	public static Action<string> purchaseFailedEvent;
}
