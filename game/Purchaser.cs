/*
 * Sells in-game currencies and bundles through Unity IAP and credits them to PlayerPrefs counters.
 * Start registers eleven consumable product IDs once. The store's OnInitialized callback then
 * stores the controller and extension provider in static fields. That makes IsInitialized true,
 * lets Update write each product's localized price into its Text field, and lets the parameterless
 * Buy methods start purchases through BuyProductID. The store then calls ProcessPurchase, which
 * adds fixed amounts to keys such as Money, Kristal, OyunHakki, Nitro and Slow.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Heyzap;

public class Purchaser : MonoBehaviour, IStoreListener
{

    /// <summary>
    /// Each Text shows the localized price of the product whose ID field has the same name plus
    /// "ID". Update rewrites it every frame once the store controller exists.
    /// </summary>
    public Text gold12bin, gold30bin, gold100bin, kris100, kris150, kris200, mix1, mix2, mix3, oyun100, noads;
    /// <summary>
    /// Static, so the controller outlives this component; a Purchaser created after a scene reload
    /// finds it already set and skips initialization in Start.
    /// </summary>
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.
    /// <summary>
    /// Product identifiers registered in InitializePurchasing, looked up in Update and
    /// BuyProductID, and matched by case-sensitive ordinal comparison in ProcessPurchase.
    /// </summary>
    public static string gold12binID = "com.cydevia.gold10k";
    public static string gold30binID = "com.cydevia.gold20k";
    public static string gold100binID = "com.cydevia.gold30k";
    public static string kris100ID = "com.cydevia.kris10";
    public static string kris150ID = "com.cydevia.kris30";
    public static string kris200ID = "com.cydevia.kris50";
    public static string mix1ID = "com.cydevia.karma1";
    public static string mix2ID = "com.cydevia.karma2";
    public static string mix3ID = "com.cydevia.karma3";
    public static string oyun100ID = "com.cydevia.oyunhakki";
    public static string noadsID = "com.cydevia.reklamsiz";
    /// <summary>
    /// Set in Awake, so it points at the most recently awakened Purchaser.
    /// </summary>
    public static Purchaser Instance { get; set; }

    private void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // Skipped when the static controller is already set, for example by an earlier Purchaser;
        // InitializePurchasing repeats the check with IsInitialized.
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }

    public void InitializePurchasing()
    {
        // Returns early once both the controller and the extension provider are stored, so a
        // repeated call does not register the catalog again.
        if (IsInitialized())
        {
            return;
        }
        // All eleven products are Consumable, which the store treats as purchasable again and
        // again rather than owned once.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(gold12binID, ProductType.Consumable);
        builder.AddProduct(gold30binID, ProductType.Consumable);
        builder.AddProduct(gold100binID, ProductType.Consumable);
        builder.AddProduct(kris100ID, ProductType.Consumable);
        builder.AddProduct(kris150ID, ProductType.Consumable);
        builder.AddProduct(kris200ID, ProductType.Consumable);
        builder.AddProduct(mix1ID, ProductType.Consumable);
        builder.AddProduct(mix2ID, ProductType.Consumable);
        builder.AddProduct(mix3ID, ProductType.Consumable);
        builder.AddProduct(oyun100ID, ProductType.Consumable);
        builder.AddProduct(noadsID, ProductType.Consumable);

        // Initialization is asynchronous: it reports through OnInitialized or OnInitializeFailed
        // on this object, and the static controller stays null until the first of these runs.
        UnityPurchasing.Initialize(this, builder);
    }

    void Update()
    {
        // Before initialization m_StoreController is null, so the first line throws and the empty
        // catch leaves every Text unchanged for that frame. An exception on any one line likewise
        // skips every line after it; if the kris100ID lookup throws, kris150 through noads keep
        // their old text.
        try
        {
            gold12bin.text = m_StoreController.products.WithID(gold12binID).metadata.localizedPriceString.ToString();
            gold30bin.text = m_StoreController.products.WithID(gold30binID).metadata.localizedPriceString.ToString();
            gold100bin.text = m_StoreController.products.WithID(gold100binID).metadata.localizedPriceString.ToString();
            kris100.text = m_StoreController.products.WithID(kris100ID).metadata.localizedPriceString.ToString();
            kris150.text = m_StoreController.products.WithID(kris150ID).metadata.localizedPriceString.ToString();
            kris200.text = m_StoreController.products.WithID(kris200ID).metadata.localizedPriceString.ToString();
            mix1.text = m_StoreController.products.WithID(mix1ID).metadata.localizedPriceString.ToString();
            mix2.text = m_StoreController.products.WithID(mix2ID).metadata.localizedPriceString.ToString();
            mix3.text = m_StoreController.products.WithID(mix3ID).metadata.localizedPriceString.ToString();
            oyun100.text = m_StoreController.products.WithID(oyun100ID).metadata.localizedPriceString.ToString();
            noads.text = m_StoreController.products.WithID(noadsID).metadata.localizedPriceString.ToString();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Both fields are assigned together in OnInitialized, so this amounts to checking whether that
    /// callback has run.
    /// </summary>
    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    /// <summary>
    /// Parameterless public wrappers, so each can be bound directly to a UI Button's OnClick; each
    /// only forwards its ID to BuyProductID.
    /// </summary>
    public void Buygold12bin()
    {
        BuyProductID(gold12binID);
    }
    public void Buygold30bin()
    {
        BuyProductID(gold30binID);
    }
    public void Buygold100bin()
    {
        BuyProductID(gold100binID);
    }
    public void Buykris100()
    {
        BuyProductID(kris100ID);
    }
    public void Buykris150()
    {
        BuyProductID(kris150ID);
    }
    public void Buykris200()
    {
        BuyProductID(kris200ID);
    }
    public void Buymix1()
    {
        BuyProductID(mix1ID);
    }
    public void Buymix2()
    {
        BuyProductID(mix2ID);
    }
    public void Buymix3()
    {
        BuyProductID(mix3ID);
    }
    public void Buyoyun100()
    {
        BuyProductID(oyun100ID);
    }
    public void Buynoads()
    {
        BuyProductID(noadsID);
    }

    /// <summary>
    /// Starts a purchase only when the store is initialized and the product exists and is
    /// available; otherwise it only logs. The outcome arrives later through ProcessPurchase or
    /// OnPurchaseFailed, not from this call.
    /// </summary>
    void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);

            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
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

    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");

        // Storing both makes IsInitialized true, enables BuyProductID and lets Update start
        // showing prices.
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Only logs; the controller stays null, so every later purchase attempt logs the
        // not-initialized message and the price texts are never filled.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// Compares the purchased ID against each ID field in separate if statements and adds the
    /// matching reward to PlayerPrefs integers; a key that was never set reads as 0. For example,
    /// with Money at 5000, buying gold12binID leaves Money at 15000.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (String.Equals(args.purchasedProduct.definition.id, gold12binID, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 10000);
        }
        if (String.Equals(args.purchasedProduct.definition.id, gold30binID, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 20000);
        }
        if (String.Equals(args.purchasedProduct.definition.id, gold100binID, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 30000);
        }
        if (String.Equals(args.purchasedProduct.definition.id, kris100ID, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") + 10);
        }
        if (String.Equals(args.purchasedProduct.definition.id, kris150ID, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") + 30);
        }
        if (String.Equals(args.purchasedProduct.definition.id, kris200ID, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") + 50);
        }
        if (String.Equals(args.purchasedProduct.definition.id, mix1ID, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 36000);
            PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") + 10);
            PlayerPrefs.SetInt("OyunHakki", PlayerPrefs.GetInt("OyunHakki") + 100);
            PlayerPrefs.SetInt("Nitro", PlayerPrefs.GetInt("Nitro") + 100);
            PlayerPrefs.SetInt("Slow", PlayerPrefs.GetInt("Slow") + 100);
        }
        if (String.Equals(args.purchasedProduct.definition.id, mix2ID, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 90000);
            PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") + 50);
            PlayerPrefs.SetInt("OyunHakki", PlayerPrefs.GetInt("OyunHakki") + 500);
            PlayerPrefs.SetInt("Nitro", PlayerPrefs.GetInt("Nitro") + 500);
            PlayerPrefs.SetInt("Slow", PlayerPrefs.GetInt("Slow") + 500);
            // NoAds is assigned 1 rather than incremented, so buying it more than once still
            // leaves 1.
            PlayerPrefs.SetInt("NoAds", 1);
        }
        if (String.Equals(args.purchasedProduct.definition.id, mix3ID, StringComparison.Ordinal))

        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 60000);
            PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") + 25);
            PlayerPrefs.SetInt("OyunHakki", PlayerPrefs.GetInt("OyunHakki") + 240);
            PlayerPrefs.SetInt("Nitro", PlayerPrefs.GetInt("Nitro") + 180);
            PlayerPrefs.SetInt("Slow", PlayerPrefs.GetInt("Slow") + 120);
        }
        if (String.Equals(args.purchasedProduct.definition.id, oyun100ID, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("OyunHakki", PlayerPrefs.GetInt("OyunHakki") + 100);
        }
        if (String.Equals(args.purchasedProduct.definition.id, noadsID, StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("NoAds", 1);
        }
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Returning Complete tells Unity IAP the purchase is finished, so the consumable is not
        // delivered to ProcessPurchase again; the rewards must already be written above.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {

        // Logs the store-specific ID, which can differ from the definition ID used elsewhere in
        // this class.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
