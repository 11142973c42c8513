using UnityEngine;

public class InAppTransactionManager {

    const string PURCHASSED_PRODUCTID_ENTIFIER_KEY = "InAppTransactionPurchassedProductIdentifier";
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
    }

    public void Persist(InAppTransaction transaction) {
    }
}
