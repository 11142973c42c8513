/*
 * Carries a purchase record: the product, set by InAppPurchasse when a purchase succeeds, and ten
 * store receipt fields as strings. Every property is set-only, so no code outside the class can
 * read the values back. The receipt values saved by InAppTransactionManager.Persist come straight
 * from the native store, not from this object.
 */
using UnityEngine;

public class InAppTransaction {
    private InAppProduct _product;

    private string _purchassedProductIdentifier;
    private string _paymentQuantity;
    private string _transactionIdentifier;
    private string _transactionDate;
    private string _originalTransactionId;
    private string _originalPurchaseDate;
    private string _appItemId;
    private string _versionExternalIdentifier;
    private string _bid;
    private string _bvrs;

    public InAppProduct product { set { this._product = value; } }
    public string purchassedProductIdentifier { set { this._purchassedProductIdentifier = value; } }
    public string paymentQuantity { set { this._paymentQuantity = value; } }
    public string transactionIdentifier { set { this._transactionIdentifier = value; } }
    public string transactionDate { set { this._transactionDate = value; } }
    public string originalTransactionId { set { this._originalTransactionId = value; } }
    public string originalPurchaseDate { set { this._originalPurchaseDate = value; } }
    public string appItemId { set { this._appItemId = value; } }
    public string versionExternalIdentifier { set { this._versionExternalIdentifier = value; } }
    public string bid { set { this._bid = value; } }
    public string bvrs { set { this._bvrs = value; } }

}
