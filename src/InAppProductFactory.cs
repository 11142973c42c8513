/*
 * Declares native entry points for reading the store's product list: its size and one string field
 * of one product, picked by a ProductField ordinal.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class InAppProductFactory {

    /// <summary>
    /// InAppPurchasse casts these values to the fieldIndex argument, so the order here sets which
    /// field each call returns.
    /// </summary>
    internal enum ProductField {
        enumLocalizedDescription = 0,
        enumLocalizedTitle,
        enumPrice,
        enumPriceLocale,
        enumProductIdentifier,
    }
    
    [DllImport("__Internal")]
    public static extern string ProductContentAt(int index, int fieldIndex);

    [DllImport("__Internal")]
    public static extern int ProductListSize();

}
