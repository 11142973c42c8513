/// <summary>
/// Read-write store product data: identifier, localized title, description, price and locale, plus
/// a server-response flag.
/// </summary>
public interface InAppProduct
{
	bool gotServerResponse{
		get;
		set;
	}
	string productIdentifier {
		get;
		set;
	}
	
	string localizedDescription {
		get;
		set;
	}
	
	string localizedTitle {
		get;
		set;
	}
	
	string price {
		get;
		set;
	}
	
	string priceLocale {
		get;
		set;
	}
}
