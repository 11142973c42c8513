/// <summary>
/// Members are unnumbered, so reordering them changes their values and any stored ints.
/// </summary>
public enum ShopItemCreature
{
	pug,
	spike,
	elFuego,
	rocky,
	toro,
	maki
}

public class ShopItemCreatureSetting : ShopItemSetting
{
	public ShopItemCreature creature;
}
