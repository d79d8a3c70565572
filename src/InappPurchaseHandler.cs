using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// In-app products: the product table, their prices from billing, and purchases, each paid one handed
/// to MyAdsManager.InAppSucces by its row.
/// </summary>
public class InappPurchaseHandler : MonoBehaviour
{
    public static InappPurchaseHandler Instance;

    [Serializable]
    public class InAppProduct
    {
        public string ProductID;
        public string price;
    }

    // Rows in the order of MyAdsManager.InAppSucces.
    public InAppProduct[] InAppProducts = Array.ConvertAll(new[] { "unlock_all_levels", "unlock_all_bikes", "unlock_all",
        "coins_5000", "coins_12000", "coins_30000", "coins_75000", "coins_200000", "coins_300000", "unlock_all_discount",
        "product_10", "unlock_bike" }, id => new InAppProduct { ProductID = id });

    // Products billing has a price for, by product ID.
    public Dictionary<string, InAppProduct> products = new Dictionary<string, InAppProduct>();

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        foreach (InAppProduct product in InAppProducts)
        {
            if (Billing.prices.TryGetValue(product.ProductID, out product.price))
                products[product.ProductID] = product;
        }
    }

    public void PurchaseProduct(string id)
    {
        Billing.Purchase(id, paid =>
        {
            if (paid)
                MyAdsManager.myScript.InAppSucces(Array.FindIndex(InAppProducts, p => p.ProductID == id));
            else
                print("Purchase not paid: " + id);
        });
    }
}
