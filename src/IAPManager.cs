using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using UnityEngine.UI;

/// <summary>
/// Sets up Unity IAP with three products and applies their rewards through PlayerPrefs.
/// </summary>
public class IAPManager : MonoBehaviour, IStoreListener
{
    public static string RemoveAds = "remove_ads";
    public static string UnlockLevels = "unlock_levels";
    public static string OneThousandCoins = "one_th_coins";

    /// <summary>
    /// The controller is static, so a later instance of this component sees an existing store and
    /// Start skips re-initializing.
    /// </summary>
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    public static IAPManager Instance { get; set; }
    void Awake()
    {
        Instance = this;
    }

    // Use this for initialization
    void Start()
    {
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }


    public void InitializePurchasing()
    {

        if (IsInitialized())
        {
            return;
        }
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        // Add a product to sell / restore by way of its identifier, associating the general identifier
        // with its store-specific identifiers.
        builder.AddProduct(RemoveAds, ProductType.NonConsumable);
        // The two non-consumables are owned once and can be restored. The coins are consumable and
        // can be bought repeatedly.
        builder.AddProduct(UnlockLevels, ProductType.NonConsumable);
        builder.AddProduct(OneThousandCoins, ProductType.Consumable);

        // Initialization is asynchronous. Purchases fail with "Not initialized" until
        // OnInitialized stores the controller.
        UnityPurchasing.Initialize(this, builder);

    }


    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void BuyRemoveAds()
    {
        BuyProductID(RemoveAds);
    }
    public void BuyUnlockLevels()
    {
        BuyProductID(UnlockLevels);
    }
    public void BuyThousandCoins()
    {
        BuyProductID(OneThousandCoins);
    }


    void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing 
            // system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                // asynchronously.
                m_StoreController.InitiatePurchase(product);
            }
            // Otherwise ...
            else
            {
                // ... report the product look-up failure situation  
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        // Otherwise ...
        else
        {
            // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
            // retrying initiailization.
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }




    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // Ids are compared ordinally, so they must match the configured product ids exactly,
        // including case.
        if (String.Equals(args.purchasedProduct.definition.id, RemoveAds, System.StringComparison.Ordinal))

        {          
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("RemoveAds", 1);
            AdsScript.RemoveBottomRightBanner();
            AdsScript.RemoveTopRightBanner();
            Application.LoadLevel(0);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, UnlockLevels, System.StringComparison.Ordinal))

        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("UnlockLevels", 1);
            // Unlocking sets MissionCheck to 9 outright, whatever its previous value.
            PlayerPrefs.SetInt("MissionCheck", 9);
            Application.LoadLevel(1);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, OneThousandCoins, System.StringComparison.Ordinal))

        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // A missing "Coins" key reads as 0, so the first purchase stores 1000.
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")+1000);
        }
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }


    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
