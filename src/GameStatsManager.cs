using UnityEngine;

public class GameStatsManager : Singleton<GameStatsManager> {
	private ShopItemWorld _gameWorld;
	
	private int _levelId;
	private int _combo = 0;
	private int _maxCombo = 0;
	private int _pebblesPicked = 0;
	private float _topSpeed = 0;
	private float _topHeight = 0;
	private float _topDistance = 0;
	
	/// <summary>
	/// Replaces any earlier world and level on each call.
	/// </summary>
	public void Setup(ShopItemWorld gameWorld, int levelId) {
		_gameWorld = gameWorld;
		_levelId = levelId;
	}
	
	public void AddToCombo() {
		_combo++;
	}
	
	/// <summary>
	/// The max is updated only on reset, so a running streak counts once it ends.
	/// </summary>
	public void ResetCombo() {
		if(_combo > _maxCombo) _maxCombo = _combo;
		_combo = 0;
	}
	
	public void PickPebble() {
		
	}
	
	public void SetSpeed(float speed) {
		
	}
	
	public void SetHeight(float height) {
		
	}
	
	public void SetDistance(float distance) {
		
	}
	
	public int Distance { 
		// The cast truncates toward zero: 12.9 becomes 12.
		get { return (int)_topDistance; }
	}
	
	public int PebblesPicked { 
		get { return _pebblesPicked; }
	}
}
