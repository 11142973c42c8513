/// <summary>
/// Only jungle and graveyard have an AudioTrack with the same name.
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
}
