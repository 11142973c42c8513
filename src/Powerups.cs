/// <summary>
/// Five powerups, each sold in levels; every level is its own setting in
/// GameSettings.Shop_Powerup_Settings, found by powerup and level, and buying the next level spends
/// saved money and persists it.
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
	public int level;
	public float val;

	public ShopItemPowerupSetting(ShopItemPowerup powerup, int level, float val, string englishName, string frenchName, string englishDescription, string frenchDescription, int cost)
		: base(englishName, frenchName, englishDescription, frenchDescription, cost)
	{
		this.powerup = powerup;
		this.level = level;
		this.val = val;
	}

	public override string GetKey()
	{
		// Includes the level, so each level has its own key, for example "powerup_magnet_2".
		return "powerup_" + powerup + "_" + level;
	}

	public string GetLevel()
	{
		return level.ToString();
	}

	public string GetLevelInfo(string separator)
	{
		return GetLevel() + separator + GetNativeDescription();
	}

	public bool HasNextLevel()
	{
		return GetNextLevel() != null;
	}

	public string GetNextLevelInfo(string separator)
	{
		// Call only when HasNextLevel is true; at the highest level GetNextLevel is null and this
		// throws.
		return GetNextLevel().GetLevelInfo(separator);
	}

	public ShopItemPowerupSetting GetNextLevel()
	{
		return ShopItemPowerupExtension.GetSetting(powerup, level + 1);
	}
}

/// <summary>
/// A powerup's setting is the one of its highest level owned (level 1 when none is); owning level
/// 1 unlocks the powerup.
/// </summary>
public static class ShopItemPowerupExtension
{
	/// <summary>
	/// Linear search over all levels; returns the first match, or null when that level is not
	/// defined.
	/// </summary>
	public static ShopItemPowerupSetting GetSetting(ShopItemPowerup powerup, int level)
	{
		foreach(ShopItemPowerupSetting s in GameSettings.Shop_Powerup_Settings)
		{
			if(s.powerup == powerup && s.level == level)
			{
				return s;
			}
		}
		return null;
	}

	public static ShopItemPowerupSetting GetSetting(this ShopItemPowerup powerup)
	{
		ShopItemPowerupSetting setting = GetSetting(powerup, 1);
		// Stops at the first level not yet unlocked, so with levels 1 to 3 defined and only 1 and
		// 2 owned it returns level 2.
		while(setting.HasNextLevel() && setting.GetNextLevel().IsUnlocked())
		{
			setting = setting.GetNextLevel();
		}
		return setting;
	}

	public static bool IsUnlocked(this ShopItemPowerup powerup)
	{
		return GetSetting(powerup, 1).IsUnlocked();
	}

	/// <summary>
	/// Buys the next level when the coins allow it.
	/// </summary>
	public static void LevelUp(this ShopItemPowerup powerup)
	{
		ShopItemPowerupSetting next = powerup.GetSetting().GetNextLevel();
		if(next != null && next.GetCost() <= PersistenceManager.Instance.Money)
		{
			// Deducts before unlocking and saves once both are done; for example 500 coins and a
			// cost of 300 leave 200.
			PersistenceManager.Instance.Money -= next.GetCost();
			next.Unlock();
			PersistenceManager.Instance.Save();
		}
	}
}
