/*
 * Defines per-actor-type settings, a generic min/max pair, and an actor that configures itself
 * from those settings. When Init runs, the actor casts its manager to ActorManager and reads the
 * setting at the index given by its own ActorType. It copies the flying flag, a widened vertical
 * band and a fixed boost into its fields. On every physics step it freezes itself once the
 * IsBehind check against the game camera passes.
 */
using UnityEngine;

public struct ActorSetting
{
	public ActorType type;
	public int frequency;
	public bool isFlying;
	public float minY;
	public float maxY;
	public float boostX;
	public float boostY;
	public float airVelocity;

	public ActorSetting(ActorType type, int frequency, bool isFlying, float minY, float maxY, float boostX, float boostY, float airVelocity)
	{
		this.type = type;
		this.frequency = frequency;
		this.isFlying = isFlying;
		this.minY = minY;
		this.maxY = maxY;
		this.boostX = boostX;
		this.boostY = boostY;
		this.airVelocity = airVelocity;
	}
}

/// <summary>
/// A range of values, from _min to _max.
/// </summary>
public struct MinMax<T>
{
	public T _min;
	public T _max;
}

public class ActorController : RecyclableObjectController
{
	public ActorType _actorType;
	private MinMax<float> _distance;
	private MinMax<float> _sharedMass;
	private MinMax<Vector2> _boost;
	private bool _isFlying;
	private float _minY;
	private float _maxY;
	private float _airVelocity;

	protected override void Reset()
	{
		// The enum value of _actorType is used directly as an array index, so the settings array
		// needs an entry for every ActorType value.
		ActorSetting s = ((ActorManager)_manager)._settings[(int)_actorType];
		// Only the distance minimum is refreshed here; the other fields keep what Init copied.
		_distance._min = s.frequency;
	}

	public override void Init(RecyclableObjectManager manager)
	{
		base.Init(manager);

		ActorSetting s = ((ActorManager)_manager)._settings[(int)_actorType];
		_isFlying = s.isFlying;
		// The band is widened by 10 on each side, e.g. a setting with minY 2 and maxY 8 gives -8
		// and 18.
		_minY = s.minY - 10f;
		_maxY = s.maxY + 10f;

		// Only the minimum of these two ranges is filled: air velocity goes into _sharedMass and
		// frequency, converted to float, into _distance.
		_sharedMass._min = s.airVelocity;
		_distance._min = s.frequency;
		// Minimum and maximum get the same x and y, so the boost range has zero width.
		_boost._min.x = s.boostX;
		_boost._max.x = s.boostX;
		_boost._min.y = s.boostY;
		_boost._max.y = s.boostY;
	}

	private void FixedUpdate()
	{
		// Freeze runs on each physics step where IsBehind, given the camera transform and 20,
		// returns true.
		if (transform.IsBehind(GameManager.Instance._camera.transform, 20.0f))
		{
			Freeze();
		}
	}
}
