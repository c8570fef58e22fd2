// Stand-in for the Soomla billing SDK (Soomla, Soomla.Store). No app store is reached: the market
// answers unpaid, so a purchase is started and then cancelled, and nothing is granted. Only a
// test's own call may set StoreInventory.marketPays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Soomla
{
    /// <summary>In memory for the run.</summary>
    public static class KeyValueStorage
    {
        static Dictionary<string, string> values = new Dictionary<string, string>();

        /// <summary>null when unset.</summary>
        public static string GetValue(string key)
        {
            return values.TryGetValue(key, out string value) ? value : null;
        }

        public static void SetValue(string key, string value)
        {
            values[key] = value;
        }
    }
}

namespace Soomla.Store
{
    public interface IStoreAssets
    {
        int GetVersion();
        VirtualCurrency[] GetCurrencies();
        VirtualGood[] GetGoods();
        VirtualCurrencyPack[] GetCurrencyPacks();
        VirtualCategory[] GetCategories();
    }

    public class PurchaseWithMarket
    {
        public PurchaseWithMarket(string productId, double price) { }
    }

    public class PurchasableVirtualItem
    {
        public string ID;
    }

    public class VirtualGood : PurchasableVirtualItem { }

    public class SingleUseVG : VirtualGood
    {
        public SingleUseVG(string name, string description, string itemId, PurchaseWithMarket purchaseType)
        {
            // Only the item ID is kept; the name, description and price are dropped.
            ID = itemId;
        }
    }

    public class EquippableVG : VirtualGood { }

    public class UpgradeVG : VirtualGood { }

    public class VirtualCurrencyPack : PurchasableVirtualItem { }

    public class VirtualCurrency { }

    public class VirtualCategory { }

    public static class StoreEvents
    {
        public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
        public static Action<PurchasableVirtualItem> OnMarketRefund, OnMarketPurchaseStarted, OnItemPurchaseStarted, OnMarketPurchaseCancelled;
        public static Action<PurchasableVirtualItem, string> OnItemPurchased;
        public static Action<EquippableVG> OnGoodEquipped, OnGoodUnEquipped;
        public static Action<VirtualGood, UpgradeVG> OnGoodUpgrade;
        public static Action OnBillingSupported, OnBillingNotSupported, OnRestoreTransactionsStarted, OnIabServiceStarted, OnIabServiceStopped, OnSoomlaStoreInitialized;
        public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged;
        public static Action<VirtualGood, int, int> OnGoodBalanceChanged;
        public static Action<bool> OnRestoreTransactionsFinished;
        public static Action<int> OnUnexpectedStoreError;
    }

    public static class SoomlaStore
    {
        internal static IStoreAssets assets;

        public static void Initialize(IStoreAssets storeAssets)
        {
            assets = storeAssets;
            StoreEvents.OnSoomlaStoreInitialized?.Invoke();
        }
    }

    public static class StoreInventory
    {
        /// <summary>Whether the market charges and grants. False: it answers unpaid.</summary>
        public static bool marketPays;

        public static void BuyItem(string itemId)
        {
            PurchasableVirtualItem item = SoomlaStore.assets?.GetGoods().Concat<PurchasableVirtualItem>(SoomlaStore.assets.GetCurrencyPacks()).FirstOrDefault(i => i.ID == itemId);
            // An unknown ID, or a store never initialized, returns silently here, whereas Soomla's
            // BuyItem throws VirtualItemNotFoundException.
            if (item == null)
                return;
            StoreEvents.OnMarketPurchaseStarted?.Invoke(item);
            if (marketPays)
                StoreEvents.OnMarketPurchase?.Invoke(item, "", new Dictionary<string, string>());
            else
                StoreEvents.OnMarketPurchaseCancelled?.Invoke(item);
        }
    }
}
