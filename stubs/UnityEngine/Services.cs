// Stand-in for the services Unity reaches on a phone: Social (hands on to Social.Active), the ad service, the billing service (always unpaid) and the Android OS's intents.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser => Active.localUser;

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }

        public static void ShowAchievementsUI()
        {
            Active.ShowAchievementsUI();
        }
    }

    public class AndroidJavaObject
    {
        readonly string className;
        readonly object value;
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();
        string action, type;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            value = args.FirstOrDefault();
        }

        /// <summary>
        /// Unity forwards calls to Java. This stub answers only exists, records setAction, setType
        /// and putExtra, and returns itself for every other method name.
        /// </summary>
        public T Call<T>(string methodName, params object[] args)
        {
            if (methodName == "exists")
            {
                return (T)(object)File.Exists((string)value);
            }
            if (methodName == "setAction") action = (string)args[0];
            else if (methodName == "setType") type = (string)args[0];
            else if (methodName == "putExtra") extras[(string)args[0]] = args[1];
            return (T)(object)this;
        }

        /// <summary>
        /// Only startActivity with an intent does anything here: it prints the intent's action,
        /// type and two extras instead of launching an activity.
        /// </summary>
        public void Call(string methodName, params object[] args)
        {
            if (methodName == "startActivity" && args[0] is AndroidJavaObject intent)
            {
                Console.WriteLine("share: action=" + intent.action + " type=" + intent.type + " text=" + intent.Extra("android.intent.extra.TEXT") + " stream=" + intent.Extra("android.intent.extra.STREAM"));
            }
        }

        /// <summary>
        /// Builds constant names from the field name instead of reading Java statics; other field
        /// names give a new object.
        /// </summary>
        public T GetStatic<T>(string fieldName)
        {
            if (fieldName.StartsWith("ACTION_")) return (T)(object)("android.intent.action." + fieldName.Substring(7));
            if (fieldName.StartsWith("EXTRA_")) return (T)(object)("android.intent.extra." + fieldName.Substring(6));
            return (T)(object)new AndroidJavaObject(fieldName);
        }

        /// <summary>
        /// Ignores the method name and first argument, and always builds a content URI from the
        /// values of the second and third arguments.
        /// </summary>
        public T CallStatic<T>(string methodName, params object[] args)
        {
            string authority = (string)((AndroidJavaObject)args[1]).value;
            string file = (string)((AndroidJavaObject)args[2]).value;
            return (T)(object)new AndroidJavaObject("android.net.Uri", "content://" + authority + "/" + Path.GetFileName(file));
        }

        string Extra(string key) => extras.TryGetValue(key, out object v) ? v.ToString() : "";

        public override string ToString() => value?.ToString() ?? className;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowAchievementsUI();
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    public class GameCenterPlatform
    {
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool IsReady(string placementId) => Application.internetReachability != NetworkReachability.NotReachable;

        /// <summary>
        /// Prints the placement and reports Finished, so every ad counts as watched.
        /// </summary>
        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("ad: " + placementId);
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public interface IExtensionProvider
    {
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
        void InitiatePurchase(string productId);
    }

    public class ProductDefinition
    {
        public string id { get; internal set; }
        public ProductType type { get; internal set; }
    }

    public class Product
    {
        public Product(string id, ProductType type)
        {
            definition = new ProductDefinition { id = id, type = type };
        }

        public ProductDefinition definition { get; }
        public string receipt => null;
        public bool hasReceipt => receipt != null;
    }

    public class ProductCollection
    {
        internal readonly List<Product> list = new List<Product>();

        public Product WithID(string id) => list.FirstOrDefault(p => p.definition.id == id);
    }

    public class PurchaseEventArgs
    {
        public PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }

        public Product purchasedProduct { get; }
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly ProductCollection products = new ProductCollection();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.list.Add(new Product(id, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            // Calls OnInitialized at once, while Unity IAP initializes asynchronously.
            listener.OnInitialized(new Store(listener, builder.products), new Store(listener, builder.products));
        }

        class Store : IStoreController, IExtensionProvider
        {
            readonly IStoreListener listener;

            public Store(IStoreListener listener, ProductCollection products)
            {
                this.listener = listener;
                this.products = products;
            }

            public ProductCollection products { get; }

            /// <summary>
            /// Every purchase fails with PaymentDeclined, so ProcessPurchase is never reached
            /// through this store.
            /// </summary>
            public void InitiatePurchase(Product product)
            {
                Console.WriteLine("store: " + product.definition.id + " unpaid");
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }

            public void InitiatePurchase(string productId)
            {
                InitiatePurchase(products.WithID(productId));
            }
        }
    }
}
