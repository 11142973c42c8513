/// <summary>
/// Layer names of the world's materials. Simple holds the terrain layers that lines and rays test
/// against.
/// </summary>
public class WorldMaterialInfo
{
	public static readonly string[] Simple = new string[] { "Terrain" };
}
