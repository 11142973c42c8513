/*
 * String constants, each equal to its own field name, so tag strings are spelled in one place; a
 * value only matches objects carrying that tag in the Unity project.
 */
using UnityEngine;

public class Tag {
	public const string Rock = "Rock";
	public const string Dirt = "Dirt";
	public const string Grass = "Grass";
	public const string Water = "Water";
	public const string SwampWater = "SwampWater";
	public const string Wood = "Wood";
	public const string Ice = "Ice";
	public const string Snow = "Snow";
	public const string LavaRock = "LavaRock";
	public const string Lava = "Lava";
	public const string Swamp = "Swamp";
	public const string Bone = "Bone";
	public const string Ground = "Ground";
}
