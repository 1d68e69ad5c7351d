/*
 * Sells three consumable coin packs through an Android in-app purchase manager and credits the
 * bought coins to a saved PlayerPrefs total. Start fills the static product list, and init then
 * registers those products, subscribes the event handlers and connects to the store. Once
 * connected, product details are loaded, the component is marked ready, any products still owned
 * are consumed and the shop labels are filled. Each successful purchase is consumed right away,
 * and the coins are only added when the consume succeeds.
 */
using UnityEngine;
using System;

public class CalneniaAndroidIab : MonoBehaviour
{
    /// <summary>
    /// The order of these three IDs matches the order of addCoin, so index 0 grants 10 coins, index
    /// 1 grants 35 and index 2 grants 60.
    /// </summary>
    private const string productID0 = "com.calnenia.bbalove.iap00";
    private const string productID1 = "com.calnenia.bbalove.iap01";
    private const string productID2 = "com.calnenia.bbalove.iap02";

    /// <summary>
    /// Enter production IAB Key
    /// You can get your IAB key in Google Play Developer profile
    /// for more info please read online documentation
    /// </summary>
    public const string base64EncodedPublicKey = "YOUR_BASE64_ENCODED_PUBLIC_KEY";

    /// <summary>
    /// This is static and set only in Start, so init, purchase and consume depend on Start having
    /// run first.
    /// </summary>
    public static string[] productIDs;

    /// <summary>
    /// The i-th name label shows "x" plus addCoin[i], and the i-th price label shows the store
    /// price of productIDs[i].
    /// </summary>
    public UILabel[] nameLabels;
    public UILabel[] priceLabels;
    //受取奢侈品ラベルマネジャー
    public string labelManageObj = "CalneniaCoinManager";
    public string labelResetMethod = "LoadCoin";
    /// <summary>
    /// This is the PlayerPrefs key for the coin total; a missing key reads as 0.
    /// </summary>
    public string saveDataName = "CalneniaCoinManager_coin";

    private static int[] addCoin = { 10, 35, 60 };
    /// <summary>
    /// This turns true only after product details load successfully. purchase and consume do
    /// nothing until then.
    /// </summary>
    private static bool _isInited = false;
    /// <summary>
    /// This is static, so after the first init call, later calls on any instance return early
    /// without adding products or handlers again.
    /// </summary>
    private static bool ListnersAdded = false;

    void Start()
    {
        productIDs = new string[] { productID0, productID1, productID2 };
    }

    public void init()
    {

        if (ListnersAdded)
        {
            return;
        }

        foreach (string id in productIDs)
        {
            SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(id);
        }


        //Action example
        AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
        AndroidInAppPurchaseManager.ActionProductConsumed += OnProductConsumed;
        AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnBillingConnected;

        SA_Singleton<AndroidInAppPurchaseManager>.instance.loadStore(base64EncodedPublicKey);

        ListnersAdded = true;
    }

    /// <summary>
    /// SKU is an index into productIDs (0 to 2). Before init has finished, the call only logs.
    /// </summary>
    public void purchase(int SKU)
    {
        Debug.Log("CalneniaAndroidIab:purchase");
        if (isInited)
        {
            SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(productIDs[SKU]);
        }
    }

    public void consume(int SKU)
    {
        Debug.Log("CalneniaAndroidIab:consume");
        if (isInited)
        {
            // Consuming is refused unless the inventory lists the product as owned.
            if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(productIDs[SKU]))
            {
                SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(productIDs[SKU]);
            }
            else
            {
                Debug.LogError("Error:You do not own product to consume it");
            }
        }
        else
        {
            Debug.LogError("Error:PaymnetManagerExample not yet inited");
        }
    }


    public static bool isInited
    {
        get
        {
            return _isInited;
        }
    }

    /// <summary>
    /// Each successful purchase is passed straight to consume by its index, so the coins are
    /// granted only in the consume callback. Unknown SKUs are ignored.
    /// </summary>
    private void OnProcessingPurchasedProduct(GooglePurchaseTemplate purchase)
    {
        Debug.Log("CalneniaAndroidIab:OnProcessingPurchasedProduct");

        switch (purchase.SKU)
        {
            case productID0: consume(0); break;
            case productID1: consume(1); break;
            case productID2: consume(2); break;
        }
    }

    private void OnProcessingConsumeProduct(GooglePurchaseTemplate purchase)
    {
        Debug.Log("CalneniaAndroidIab:OnProcessingConsumeProduct");
        // For example, with 25 saved coins, consuming the second product stores 25 + 35 = 60 and
        // shows that product's store title.
        int nowCoin = PlayerPrefs.GetInt(saveDataName, 0);
        string m = " ";
        switch (purchase.SKU)
        {
            case productID0:
                PlayerPrefs.SetInt(saveDataName, nowCoin + addCoin[0]);
                m = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(productIDs[0]).title;
                break;
            case productID1:
                PlayerPrefs.SetInt(saveDataName, nowCoin + addCoin[1]);
                m = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(productIDs[1]).title;
                break;
            case productID2:
                PlayerPrefs.SetInt(saveDataName, nowCoin + addCoin[2]);
                m = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(productIDs[2]).title;
                break;
        }
        // The coin label object is refreshed only after PlayerPrefs has been updated.
        GameObject.Find(labelManageObj).SendMessage(labelResetMethod);
        // This compares the enum name of the system language, so every language except Japanese
        // gets the English dialog.
        if ("Japanese" != Application.systemLanguage.ToString())
        { AndroidMessage.Create("Success", m + " is purchased."); }
        else
        { AndroidMessage.Create("成功", m + "の購入が完了しました。"); }
    }

    //--------------------------------------
    //  EVENTS
    //--------------------------------------

    private void OnProductPurchased(BillingResult result)
    {
        Debug.Log("CalneniaAndroidIab:OnProductPurchased");
        if (result.isSuccess)
        {
            OnProcessingPurchasedProduct(result.purchase);
        }

        Debug.Log("Purchased Responce: " + result.response.ToString() + " " + result.message);
    }

    private void OnProductConsumed(BillingResult result)
    {
        Debug.Log("CalneniaAndroidIab:OnProductConsumed");
        if (result.isSuccess)
        {
            OnProcessingConsumeProduct(result.purchase);
        }

        Debug.Log("Cousume Responce: " + result.response.ToString() + " " + result.message);
    }


    private void OnBillingConnected(BillingResult result)
    {
        Debug.Log("CalneniaAndroidIab:OnBillingConnected");

        // The setup handler removes itself so it runs once per connection attempt.
        AndroidInAppPurchaseManager.ActionBillingSetupFinished -= OnBillingConnected;
        if (result.isSuccess)
        {
            //Store connection is Successful. Next we loading product and customer purchasing details
            SA_Singleton<AndroidInAppPurchaseManager>.instance.retrieveProducDetails();
            AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetriveProductsFinised;
        }

        Debug.Log("Connection Responce: " + result.response.ToString() + " " + result.message);

    }


    private void OnRetriveProductsFinised(BillingResult result)
    {
        // This handler is also one-shot. A failed retrieval leaves isInited false, so purchase and
        // consume stay blocked.
        AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetriveProductsFinised;

        if (result.isSuccess)
        {
            _isInited = true;
            UpdateStoreData();
        }
    }



    private void UpdateStoreData()
    {
        Debug.Log("CalneniaAndroidIab:UpdateStoreData");

        // Products bought earlier but never consumed are consumed now, which credits their coins
        // through the usual consume callback.
        if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(productID0))
        {
            consume(0);
        }
        if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(productID1))
        {
            consume(1);
        }
        if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(productID2))
        {
            consume(2);
        }
        // The index i walks the label arrays in step with addCoin and productIDs.
        int i = 0;
        foreach (UILabel nameLabel in nameLabels)
        {
            nameLabel.text = "x" + addCoin[i].ToString();
            i++;
        }
        i = 0;
        foreach (UILabel priceLabel in priceLabels)
        {
            priceLabel.text = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(productIDs[i]).price;
            i++;
        }
    }


}
