// Stand-in for the Android billing plug-in: no store here, so every purchase is answered unpaid unless a test sets answerPaid.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchaseTemplate
{
	public string SKU;
}

public class GoogleProductTemplate
{
	public string SKU;
	public string title;
	public string price;
}

public class BillingResult
{
	public int response;
	public string message;
	public GooglePurchaseTemplate purchase;

	public BillingResult(int response, string message, GooglePurchaseTemplate purchase = null)
	{
		this.response = response;
		this.message = message;
		this.purchase = purchase;
	}

	public bool isSuccess { get { return response == 0; } }
}

public class AndroidInventory
{
	internal readonly List<string> products = new List<string>();
	internal readonly List<string> purchased = new List<string>();

	public bool IsProductPurchased(string SKU) { return purchased.Contains(SKU); }

	/// <summary>
	/// Details exist only for SKUs given to addProduct, with the SKU as title and an empty price
	/// instead of the store's.
	/// </summary>
	public GoogleProductTemplate GetProductDetails(string SKU)
	{
		return products.Contains(SKU) ? new GoogleProductTemplate { SKU = SKU, title = SKU, price = "" } : null;
	}
}

/// <summary>Each request is answered on a later frame through the static actions, as a store's answer comes.</summary>
public class AndroidInAppPurchaseManager : SA_Singleton<AndroidInAppPurchaseManager>
{
	public static event Action<BillingResult> ActionBillingSetupFinished;
	public static event Action<BillingResult> ActionRetrieveProducsFinished;
	public static event Action<BillingResult> ActionProductPurchased;
	public static event Action<BillingResult> ActionProductConsumed;

	public AndroidInventory inventory = new AndroidInventory();
	/// <summary>Set by a test alone: the stand-in then answers a purchase as paid.</summary>
	public bool answerPaid;
	List<KeyValuePair<int, Action>> answers = new List<KeyValuePair<int, Action>>();

	void Later(Action answer) { answers.Add(new KeyValuePair<int, Action>(Time.frameCount, answer)); }

	void Update()
	{
		foreach (KeyValuePair<int, Action> answer in answers.ToArray())
		{
			if (answer.Key >= Time.frameCount) continue;
			answers.Remove(answer);
			answer.Value();
		}
	}

	static void Raise(Action<BillingResult> action, BillingResult result) { if (action != null) action(result); }

	public void addProduct(string SKU) { inventory.products.Add(SKU); }

	/// <summary>
	/// The key is ignored and no store is contacted; setup reports success a frame later.
	/// </summary>
	public void loadStore(string base64EncodedPublicKey)
	{
		Debug.Log("Billing: connecting to the store");
		Later(() => Raise(ActionBillingSetupFinished, new BillingResult(0, "Setup successful.")));
	}

	public void retrieveProducDetails()
	{
		Later(() => Raise(ActionRetrieveProducsFinished, new BillingResult(0, "Inventory loaded.")));
	}

	/// <summary>
	/// No purchase screen appears, unlike Google Play: unless answerPaid is set, the answer is
	/// response 1, "User canceled."
	/// </summary>
	public void purchase(string SKU)
	{
		Debug.Log("Billing: purchase " + SKU + (answerPaid ? " (paid)" : " (unpaid)"));
		Later(() =>
		{
			if (!answerPaid)
			{
				Raise(ActionProductPurchased, new BillingResult(1, "User canceled."));
				return;
			}
			inventory.purchased.Add(SKU);
			Raise(ActionProductPurchased, new BillingResult(0, "Purchase successful.", new GooglePurchaseTemplate { SKU = SKU }));
		});
	}

	public void consume(string SKU)
	{
		Later(() =>
		{
			inventory.purchased.Remove(SKU);
			Raise(ActionProductConsumed, new BillingResult(0, "Consume successful.", new GooglePurchaseTemplate { SKU = SKU }));
		});
	}
}
