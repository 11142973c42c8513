/*
 * Base loading configuration whose four terrain and background steps are coroutines that end
 * immediately; subclasses override the steps they need.
 */
using UnityEngine;
using System.Collections;

public class LoadingManagerConfig
{
	public LoadingManagerConfig()
	{
	}

	private IEnumerator Nothing()
	{
		yield break;
	}

	public virtual IEnumerator loadTerrain()
	{
		return Nothing();
	}

	public virtual IEnumerator loadBackground()
	{
		return Nothing();
	}

	public virtual IEnumerator unloadTerrain()
	{
		return Nothing();
	}

	public virtual IEnumerator unloadBackground()
	{
		return Nothing();
	}
}
