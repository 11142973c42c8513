/*
 * Holds one store product's data for the InAppProduct interface, in the same way as CoinPurchasse:
 * the identifier from the constructor, plus the localized text, price strings and response flag
 * that a product read fills in.
 */
using UnityEngine;

public class GraphicExtension : InAppProduct {

    private bool _gotServerResponse;
    private string _localizedDescription;
    private string _localizedTitle;
    private string _price;
    private string _priceLocale;
    private string _productIdentifier;

    public bool gotServerResponse { get { return this._gotServerResponse; } set { this._gotServerResponse = value; } }
    public string localizedDescription { get { return this._localizedDescription; } set { this._localizedDescription = value; } }
    public string localizedTitle { get { return this._localizedTitle; } set { this._localizedTitle = value; } }
    public string price { get { return this._price; } set { this._price = value; } }
    public string priceLocale { get { return this._priceLocale; } set { this._priceLocale = value; } }
    public string productIdentifier { get { return this._productIdentifier; } set { this._productIdentifier = value; } }

    /// <summary>
    /// Until a read matches this identifier, the other strings stay null and gotServerResponse
    /// stays false.
    /// </summary>
    public GraphicExtension(string productIdentifier) { this._productIdentifier = productIdentifier; }
}
