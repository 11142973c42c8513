/// <summary>
/// Five worlds sold in the shop; each value indexes its setting in
/// GameSettings.Shop_World_Settings, which gives its key, unlock state and cost.
/// </summary>
public enum ShopItemWorld
{
	jungle,
	graveyard,
	swamp,
	volcano,
	ice
}

public class ShopItemWorldSetting : ShopItemSetting
{
	public ShopItemWorld world;

	public ShopItemWorldSetting(ShopItemWorld world, string englishName, string frenchName, string englishDescription, string frenchDescription, int cost)
		: base(englishName, frenchName, englishDescription, frenchDescription, cost)
	{
		this.world = world;
	}

	public override string GetKey()
	{
		return "world_" + world;
	}
}

public static class ShopItemWorldExtension
{
	public static ShopItemWorldSetting GetSetting(this ShopItemWorld world)
	{
		// Indexing by the enum's number needs the array to list worlds in enum order.
		return GameSettings.Shop_World_Settings[(int)world];
	}

	public static bool IsUnlocked(this ShopItemWorld world)
	{
		return world.GetSetting().IsUnlocked();
	}

	public static bool IsOverpriced(this ShopItemWorld world)
	{
		// Strictly greater, so exactly enough money counts as affordable.
		return world.GetSetting().GetCost() > PersistenceManager.Instance.Money;
	}
}
