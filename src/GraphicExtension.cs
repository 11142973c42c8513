using UnityEngine;

public class GraphicExtension : InAppProduct {

    private bool _gotServerResponse;
    private string _localizedDescription;
    private string _localizedTitle;
    private string _price;
    private string _priceLocale;
    private string _productIdentifier;

    public bool gotServerResponse { set { this._gotServerResponse = value; } }
    public string localizedDescription { set { this._localizedDescription = value; } }
    public string localizedTitle { set { this._localizedTitle = value; } }
    public string price { set { this._price = value; } }
    public string priceLocale { set { this._priceLocale = value; } }
    public string productIdentifier { set { this._productIdentifier = value; } }

    public GraphicExtension(string productIdentifier) { this._productIdentifier = productIdentifier; }
}
