using UnityEngine;

/// <summary>
/// Spawns recyclable actors, optionally including flying ones.
/// </summary>
public class ActorManager : RecyclableObjectManager
{
	public bool _handleFlying;
	private float _nextSpawnOffset;

	private void FixedUpdate()
	{
	}
}
