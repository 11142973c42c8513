/// <summary>
/// Six shop creatures; each value's setting sits at the same index in
/// GameSettings.Shop_Creature_Settings, which gives its unlock state and cost, and that cost is
/// compared with the player's saved money.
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

	public ShopItemCreatureSetting(ShopItemCreature creature, string englishName, string frenchName, string englishDescription, string frenchDescription, int cost)
		: base(englishName, frenchName, englishDescription, frenchDescription, cost)
	{
		this.creature = creature;
	}

	public override string GetKey()
	{
		// The key comes from the value's name, for example "creature_elFuego".
		return "creature_" + creature;
	}
}

public static class ShopItemCreatureExtension
{
	public static ShopItemCreatureSetting GetSetting(this ShopItemCreature creature)
	{
		return GameSettings.Shop_Creature_Settings[(int)creature];
	}

	public static bool IsUnlocked(this ShopItemCreature creature)
	{
		return creature.GetSetting().IsUnlocked();
	}

	public static bool IsOverpriced(this ShopItemCreature creature)
	{
		// Strictly greater, so a creature costing exactly the money held still counts as
		// affordable.
		return creature.GetSetting().GetCost() > PersistenceManager.Instance.Money;
	}
}
