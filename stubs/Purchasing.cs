// Stand-in for Unity IAP (UnityEngine.Purchasing), the billing service: no store and no payment.
// It answers unpaid: every InitiatePurchase ends in OnPurchaseFailed. Only a test's own call to
// UnityPurchasing.Approve hands a product to ProcessPurchase as if the player had paid.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum InitializationFailureReason { PurchasingUnavailable }
    public enum PurchaseFailureReason { PaymentDeclined }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IExtensionProvider { }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public sealed class ProductDefinition
    {
        public string id, storeSpecificId;
        public ProductType type;
    }

    public sealed class Product
    {
        public ProductDefinition definition;
        /// <summary>
        /// Every product is available here; in Unity IAP this depends on the store's answer.
        /// </summary>
        public bool availableToPurchase = true;
    }

    public sealed class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();
        public Product WithID(string id) => all.FirstOrDefault(p => p.definition.id == id);
    }

    public sealed class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }
        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
    }

    public sealed class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public sealed class ConfigurationBuilder
    {
        internal readonly ProductCollection products = new ProductCollection();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.all.Add(new Product { definition = new ProductDefinition { id = id, storeSpecificId = id, type = type } });
            return this;
        }
    }

    public static class UnityPurchasing
    {
        static Store store;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            store = new Store { listener = listener, products = builder.products };
            Engine.Say("store initialised " + string.Join(", ", builder.products.all.Select(p => p.definition.id)));
            // The listener is told synchronously, inside Initialize, whereas Unity IAP reports
            // initialisation later, once it has reached the store.
            listener.OnInitialized(store, store);
        }

        /// <summary>For tests only: the player pays for the product, and the listener gets it.</summary>
        public static PurchaseProcessingResult Approve(string productId)
        {
            Engine.Say("store paid " + productId);
            return store.listener.ProcessPurchase(new PurchaseEventArgs(store.products.WithID(productId)));
        }

        sealed class Store : IStoreController, IExtensionProvider
        {
            internal IStoreListener listener;
            public ProductCollection products { get; internal set; }

            public void InitiatePurchase(Product product)
            {
                Engine.Say("store refused " + product.definition.id + ": unpaid");
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }
        }
    }
}
