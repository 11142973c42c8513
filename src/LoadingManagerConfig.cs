using UnityEngine;
using System.Collections;

/// <summary>
/// Base loading configuration. Subclasses supply the load and unload steps.
/// </summary>
public class LoadingManagerConfig
{
	public LoadingManagerConfig()
	{
	}

	private IEnumerator Nothing()
	{
		yield break;
	}
}
