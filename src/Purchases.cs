/// <summary>
/// Pack free comes first, so it has value zero and is the default.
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
	/// <summary>
	/// Price is kept as a string, so it can hold store text as given.
	/// </summary>
	public string price;
}
