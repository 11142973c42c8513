/*
 * Singleton with an array of precious collectibles and a registration method.
 */
using UnityEngine;

public class CollectibleManager : Singleton<CollectibleManager>
{
	private Collectible[] _preciousCollectibles;

	public void RegisterPreciousCollectible(Collectible c)
	{
	}
}
