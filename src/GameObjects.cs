/*
 * Enumerations for actors, collectibles, their colours and breakable materials, plus a helper that
 * turns a material into a capitalised key.
 */
using UnityEngine;

public enum ActorType{
	mushroom,
	killerPlant,
	viper,
	breakableRock,
	badbird,
	fatbird,
	cloud
}

public enum CollectibleType
{
	pebble,
	precious,
	special
}

public enum CollectibleColor 
{
	black,
	blue,
	green,
	orange,
	purple,
	red,
	white,
	amber,
	diamond,
	emerald,
	ruby,
	topaz,
	special
}

/// <summary>
/// Matches the first seven values of CollectibleColor, so casting between the two keeps the colour
/// name.
/// </summary>
public enum PebbleColor
{
	black,
	blue,
	green,
	orange,
	purple,
	red,
	white
}

public enum BreakableMaterial
{
	melon,
	rock,
	bone,
	pumpkin,
	wood,
	pepper,
	volcanicRock,
	cloud
}

public static class BreakableMaterialExtension
{
	/// <summary>
	/// The material's name, capitalised: volcanicRock gives "VolcanicRock".
	/// </summary>
	public static string GetKey(this BreakableMaterial material)
	{
		string name = material.ToString();
		// Only the first character changes; the rest keep their case.
		return char.ToUpper(name[0]) + name.Substring(1);
	}
}
