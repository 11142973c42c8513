/*
 * Saves the native store's current transaction into PlayerPrefs under ten fixed keys. Because the
 * keys never change, each Persist call overwrites the previous purchase's values.
 */
using UnityEngine;

public class InAppTransactionManager {

    const string PURCHASSED_PRODUCT_IDENTIFIER_KEY = "InAppTransactionPurchassedProductIdentifier";
    const string PAYMENT_QUANTITY_KEY = "InAppTransactionPaymentQuantity";
    const string TRANSACTION_IDENTIFIER_KEY = "InAppTransactionTransactionIdentifier";
    const string TRANSACTION_DATE_KEY = "InAppTransactionTransactionDate";
    const string ORIGINAL_TRANSACTION_ID_KEY = "InAppTransactionOriginalTransactionId";
    const string ORIGINAL_PURCHASE_DATE_KEY = "InAppTransactionOriginalPurchaseDate";
    const string APP_ITEM_ID_KEY = "InAppTransactionAppItemId";
    const string VERSION_EXTERNAL_IDENTIFIER_KEY = "InAppTransactionVersionExternalIdentifier";
    const string BID_KEY = "InAppTransactionBid";
    const string BVRS_KEY = "InAppTransactionBvrs";

    private void Write(string key, string value) {
        PlayerPrefs.SetString(key, value);
    }

    /// <summary>
    /// Writes the store's current transaction, field by field in the store's order, under its keys.
    /// </summary>
    public void Persist(InAppTransaction transaction) {
        // Key i receives TransactionContentAt(i); for example, index 2 stores the transaction
        // identifier under TRANSACTION_IDENTIFIER_KEY. Reordering this array would store values
        // under the wrong keys.
        string[] keys = { PURCHASSED_PRODUCT_IDENTIFIER_KEY, PAYMENT_QUANTITY_KEY, TRANSACTION_IDENTIFIER_KEY, TRANSACTION_DATE_KEY, ORIGINAL_TRANSACTION_ID_KEY,
                          ORIGINAL_PURCHASE_DATE_KEY, APP_ITEM_ID_KEY, VERSION_EXTERNAL_IDENTIFIER_KEY, BID_KEY, BVRS_KEY };
        for (int i = 0; i < keys.Length; i++) {
            Write(keys[i], InAppTransactionFactory.TransactionContentAt(i));
        }
        // Save writes the values to disk now instead of waiting for the application to quit.
        PlayerPrefs.Save();
    }
}
