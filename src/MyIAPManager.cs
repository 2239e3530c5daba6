/*
 * Sets up Unity IAP with one non-consumable ad-removal product and three coin packs, shows their
 * store prices, and grants the reward when a purchase completes. Start initializes the store once,
 * OnInitialized stores the controller and fills the price labels, the Buy methods start purchases
 * through BuyProductID, and the store then calls ProcessPurchase or OnPurchaseFailed. The
 * controller and extension provider are static, so a later instance reuses an already initialized
 * store.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class MyIAPManager : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Set in Awake, so it refers to the most recently awakened manager.
    /// </summary>
    public static MyIAPManager instance;
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;
    /// <summary>
    /// Product IDs passed to the store builder and matched in ProcessPurchase; they must equal the
    /// IDs configured in the store.
    /// </summary>
    public static string AD_FREE_PRODUCT = "ad_free";
    public static string BUY_500_COIN = "buy_500_coins";
    public static string BUY_1000_COIN = "buy_1000_coins";
    public static string BUY_5000_COIN = "buy_5000_coins";
    [SerializeField] Text adFreePrice;
    [SerializeField] Text coin1000Price;
    [SerializeField] Text coin5000Price;
    [SerializeField] GameObject shopMenuPanel;

    void Awake()
    {
        instance = this;
    }
    void Start()
    {
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
        // Hides the grandparent object of each price label; the 500-coin pack has no label here.
        adFreePrice.transform.parent.parent.gameObject.SetActive(false);
        coin1000Price.transform.parent.parent.gameObject.SetActive(false);
        coin5000Price.transform.parent.parent.gameObject.SetActive(false);
    }

    public void InitializePurchasing()
    {
        // Guards against registering products twice when the store is already up.
        if (IsInitialized())
        {
            return;
        }
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(AD_FREE_PRODUCT, ProductType.NonConsumable);
        builder.AddProduct(BUY_500_COIN, ProductType.Consumable);
        builder.AddProduct(BUY_1000_COIN, ProductType.Consumable);
        builder.AddProduct(BUY_5000_COIN, ProductType.Consumable);
        // Initialization is asynchronous; the store reports back through OnInitialized or
        // OnInitializeFailed on this object.
        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        // Both values are required; they are set together in OnInitialized.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void BuyAdFree()
    {
        BuyProductID(AD_FREE_PRODUCT);
    }

    public void Buy500Coin()
    {
        BuyProductID(BUY_500_COIN);
    }
    public void Buy1000Coin()
    {
        BuyProductID(BUY_1000_COIN);
    }
    public void Buy5000Coin()
    {
        BuyProductID(BUY_5000_COIN);
    }
    void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);

            // WithID yields null for an unknown ID, and a known product may still be unavailable
            // to buy.
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // The result arrives later via ProcessPurchase or OnPurchaseFailed, not as a
                // return value.
                m_StoreController.InitiatePurchase(product);
            }
            else
            {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        else
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
        // Assumes all three products are present in the controller's product list.
        adFreePrice.text = m_StoreController.products.WithID(AD_FREE_PRODUCT).metadata.localizedPriceString;
        coin1000Price.text = m_StoreController.products.WithID(BUY_1000_COIN).metadata.localizedPriceString;
        coin5000Price.text = m_StoreController.products.WithID(BUY_5000_COIN).metadata.localizedPriceString;
    }
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // Ordinal comparison means IDs must match exactly, including case.
        if (String.Equals(args.purchasedProduct.definition.id, AD_FREE_PRODUCT, StringComparison.Ordinal))
        {
            // The ad-free flag is kept in PlayerPrefs so it persists across launches.
            PlayerPrefs.SetInt("Bought Ad free", 1);
            AdsController.instance.HideBannerAd();
            Debug.Log("You Just made your app Ad Free");
        }
        else if(String.Equals(args.purchasedProduct.definition.id, BUY_500_COIN, StringComparison.Ordinal))
        {
            // Consumables grant coins each time they are processed.
            CoinCount.instance.AddCoins(500);
            Debug.Log("You Just added 500 coins");


        }
        else if (String.Equals(args.purchasedProduct.definition.id, BUY_1000_COIN, StringComparison.Ordinal))
        {
            CoinCount.instance.AddCoins(1000);
            Debug.Log("You Just added 1000 coins");


        }
        else if (String.Equals(args.purchasedProduct.definition.id, BUY_5000_COIN, StringComparison.Ordinal))
        {
            CoinCount.instance.AddCoins(5000);
            Debug.Log("You Just added 5000 coins");


        }
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }
        // The shop closes for every processed purchase, including unrecognized ones.
        CloseShopMenuPanel();
        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Is useful when saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }

    public void CloseShopMenuPanel()
    {
        shopMenuPanel.SetActive(false);
    }
}
