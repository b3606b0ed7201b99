// Stand-in for the Voxel Busters native billing plug-in. No store is reached and it answers unpaid:
// a buy finishes as failed and a restore returns no purchase, unless a test's own call has put the
// product in Billing.BoughtForTest.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using VoxelBusters.NativePlugins.Purchase;

namespace VoxelBusters.Utility
{
    public static class StringExtensions
    {
        public static string GetPrintableString(this string s) => s ?? "NULL";
    }
}

namespace VoxelBusters.NativePlugins.Purchase
{
    /// <summary>The billing settings: the products that the store sells.</summary>
    public class BillingSettings
    {
        public BillingProduct[] Products = new BillingProduct[0];
    }
}

namespace VoxelBusters.NativePlugins
{
    public enum eBillingTransactionState { PURCHASED, FAILED, RESTORED }

    public enum eBillingTransactionVerificationState { NOT_CHECKED, SUCCESS, FAILED }

    public class BillingProduct
    {
        public string ProductIdentifier;
    }

    public class BillingTransaction
    {
        public string ProductIdentifier;
        public eBillingTransactionState TransactionState;
        public eBillingTransactionVerificationState VerificationState;
    }

    public static class NPSettings
    {
        public static BillingSettings Billing = new BillingSettings();
    }

    public static class NPBinding
    {
        public static readonly Billing Billing = new Billing();
    }

    public class Billing
    {
        /// <summary>Products that a test marks as bought; nothing else adds to it.</summary>
        public static readonly HashSet<string> BoughtForTest = new HashSet<string>();

        public static event Action<BillingProduct[], string> DidFinishRequestForBillingProductsEvent;
        public static event Action<BillingTransaction> DidFinishProductPurchaseEvent;
        public static event Action<BillingTransaction[], string> DidFinishRestoringPurchasesEvent;

        public void RequestForBillingProducts(BillingProduct[] products)
        {
            // The request finishes during the call itself and hands back the same products it was
            // given, with a null error string and nothing added to them; the real plug-in asks the
            // store for each product's details and raises this event later, once the store
            // answers.
            DidFinishRequestForBillingProductsEvent?.Invoke(products, null);
        }

        public void BuyProduct(BillingProduct product)
        {
            Engine.Show("store: buy " + product.ProductIdentifier);
            bool paid = BoughtForTest.Contains(product.ProductIdentifier);
            DidFinishProductPurchaseEvent?.Invoke(new BillingTransaction
            {
                ProductIdentifier = product.ProductIdentifier,
                TransactionState = paid ? eBillingTransactionState.PURCHASED : eBillingTransactionState.FAILED,
                VerificationState = paid ? eBillingTransactionVerificationState.SUCCESS : eBillingTransactionVerificationState.NOT_CHECKED
            });
        }

        public void RestorePurchases()
        {
            Engine.Show("store: restore purchases");
            DidFinishRestoringPurchasesEvent?.Invoke(BoughtForTest.Select(id => new BillingTransaction
            {
                ProductIdentifier = id,
                TransactionState = eBillingTransactionState.RESTORED,
                VerificationState = eBillingTransactionVerificationState.SUCCESS
            }).ToArray(), null);
        }
    }
}
