/*
 * Declares the native call that returns one field of the store's current transaction, picked by
 * index.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class InAppTransactionFactory {

    /// <summary>
    /// The ordinals 0 to 9 line up with the key array in InAppTransactionManager.Persist, which
    /// passes its loop index as fieldIndex.
    /// </summary>
    private enum TransactionField {
        enumPurchassedProductIdentifier = 0,
        enumPaymentQuantity,
        enumTransactionIdentifier,
        enumTransactionDate,
        enumOriginalTransactionId,
        enumOriginalPurchaseDate,
        enumAppItemId,
        enumVersionExternalIdentifier,
        enumBid,
        enumBvrs
    }

    [DllImport("__Internal")]
    public static extern string TransactionContentAt(int fieldIndex);

}
