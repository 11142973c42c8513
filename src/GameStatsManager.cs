/*
 * Singleton that collects one run's stats: gameplay code feeds in combos, pebble pickups, speed,
 * height and distance. Widgets read back the top values, the current speed and the time since the
 * last pickup.
 */
using UnityEngine;

public class GameStatsManager : Singleton<GameStatsManager> {
	private ShopItemWorld _gameWorld;
	
	private int _levelId;
	/// <summary>
	/// The running combo is counted up by AddToCombo and cleared by ResetCombo.
	/// </summary>
	private int _combo = 0;
	private int _maxCombo = 0;
	private int _pebblesPicked = 0;
	private float _topSpeed = 0;
	private float _topHeight = 0;
	private float _topDistance = 0;
	private float _speed = 0;
	private float _timeLastPickup = 0;
	
	public void Setup(ShopItemWorld gameWorld, int levelId) {
		_gameWorld = gameWorld;
		_levelId = levelId;
	}
	
	public void AddToCombo() {
		_combo++;
	}
	
	public void ResetCombo() {
		// The max combo only changes when a combo is reset, so a streak that is still running is
		// not yet counted in it.
		if(_combo > _maxCombo) _maxCombo = _combo;
		_combo = 0;
	}
	
	public void PickPebble() {
		_pebblesPicked++;
		// Before any pickup this stays 0, so TimeSinceLastPickup is then just the time since the
		// game started.
		_timeLastPickup = Time.time;
	}
	
	/// <summary>
	/// Each setter keeps the run's top value; the speed is also kept as the current one.
	/// </summary>
	public void SetSpeed(float speed) {
		_speed = speed;
		if(speed > _topSpeed) _topSpeed = speed;
	}
	
	public void SetHeight(float height) {
		if(height > _topHeight) _topHeight = height;
	}
	
	public void SetDistance(float distance) {
		if(distance > _topDistance) _topDistance = distance;
	}
	
	public int Distance { 
		// The top distance is truncated on read, so 41.7 reads as 41.
		get { return (int)_topDistance; }
	}
	
	public int PebblesPicked { 
		get { return _pebblesPicked; }
	}
	
	public float Height {
		get { return _topHeight; }
	}
	
	public float TopSpeed {
		get { return _topSpeed; }
	}
	
	public float Speed {
		get { return _speed; }
	}
	
	public float TimeSinceLastPickup {
		// This grows every frame and drops back toward zero on each pickup; WidgetPebbles relies
		// on that drop to spot new pickups.
		get { return Time.time - _timeLastPickup; }
	}
}
