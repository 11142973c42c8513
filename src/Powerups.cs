/// <summary>
/// Each powerup has its own shop setting with a level and a value.
/// </summary>
public enum ShopItemPowerup
{
	clock,
	bubble,
	pepper,
	egg,
	magnet
}

public class ShopItemPowerupSetting : ShopItemSetting
{
	public ShopItemPowerup powerup;
	/// <summary>
	/// The level and val fields are kept per setting, so each upgrade step is its own entry.
	/// </summary>
	public int level;
	public float val;
}
