/*
 * Loading configuration for a world item. Terrain unload marks the tutorial as shown when a
 * persistence manager exists, terrain load waits one frame, and the background steps finish at
 * once through the base class.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LoadWorldConfig : LoadingManagerConfig
{
	private ShopItemWorld _world;

	public LoadWorldConfig(ShopItemWorld world)
	{
		_world = world;
	}

	private IEnumerator UnloadScene()
	{
		if(PersistenceManager.Instance)
		{
			PersistenceManager.Instance.TutorialShown = true;
		}
		yield break;
	}

	private IEnumerator LoadScene()
	{
		float time = Time.fixedTime;
		yield return null;
	}

	public override IEnumerator unloadTerrain()
	{
		return UnloadScene();
	}

	public override IEnumerator loadTerrain()
	{
		return LoadScene();
	}
}
