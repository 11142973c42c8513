using UnityEngine;

/// <summary>
/// Spawns recyclable actors, optionally including flying ones.
/// </summary>
public class ActorManager : RecyclableObjectManager
{
	public bool _handleFlying;
	private float _nextSpawnOffset;

	/// <summary>
	/// One setting per ActorType.
	/// </summary>
	public ActorSetting[] _settings { get { return GameSettings.Actor_Settings; } }

	private void FixedUpdate()
	{
		_nextSpawnOffset -= LevelManager.GetDelta;

		if(_nextSpawnOffset < 0.0f)
		{
			GameObject go = PoolInstantiate();
			// A flying actor spawns between its setting's heights above the ground.
			ActorSetting s = _settings[(int)go.GetComponent<ActorController>()._actorType];
			float height = s.isFlying ? Random.Range(s.minY, s.maxY) : 0.0f;
			go.transform.position = new Vector3(transform.position.x, GroundManager.GetGroundHeightUnderPosition(transform.position) + height, transform.position.z);

			// Flying actors come closer together than the ones on the ground.
			if(_handleFlying)
			{
				_nextSpawnOffset = GameSettings.Minimum_FlyingActor_Distance + Random.Range(0.0f, GameSettings.Average_FlyingActor_Offset) + _nextSpawnOffset;
			}
			else
			{
				_nextSpawnOffset = GameSettings.Minimum_Actor_Distance + Random.Range(0.0f, GameSettings.Average_Actor_Offset) + _nextSpawnOffset;
			}
		}
	}
}
