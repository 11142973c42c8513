/// <summary>
/// Coin packs: a free pack and four paid ones, each with a setting that holds its price text, store
/// product and coin quantity.
/// </summary>
public enum CoinPack
{
	free,
	purchasse1,
	purchasse2,
	purchasse3,
	purchasse4
}
public class ShopPurchasseCoinSetting : ShopItemSetting
{
	public CoinPack pack;
	public string price;
	/// <summary>
	/// The store's product for this pack, and the coins it gives.
	/// </summary>
	public InAppProduct product;
	public int quantity;

	public ShopPurchasseCoinSetting(CoinPack pack, string englishName, string frenchName, string englishDescription, string frenchDescription, string price, string productIdentifier, int quantity)
		: base(englishName, frenchName, englishDescription, frenchDescription, 0)
	{
		this.pack = pack;
		this.price = price;
		this.product = new CoinPurchasse(productIdentifier);
		this.quantity = quantity;
	}

	public override string GetKey()
	{
		// For example "pack_purchasse2".
		return "pack_" + pack;
	}
}
