/*
 * Singleton that caches the main camera's controller at init, passes the run's distance to
 * GameStatsManager, and at the end also stores it as the best distance before showing the stats
 * screen.
 */
using UnityEngine;
using System.Collections;

public class GameManager : Singleton<GameManager> {
	public static Vector3 Scale = Vector3.one;
	
	public GameCameraController _camera;
	public bool _invincibleMode = false;
	
	private bool _gameStarted = false;
	
	protected override void Init() {
		// Needs an object tagged MainCamera with a GameCameraController in the scene when Init
		// runs, or this line throws.
		_camera = GameObject.FindWithTag("MainCamera").GetComponent<GameCameraController>();
	}
	
	public void StartGame() {
		if(!_gameStarted) {
			 _gameStarted = true;
		}
	}
	
	public void UpdateDistance(float distance) {
		GameStatsManager.Instance.SetDistance(distance);
	}
	
	/// <summary>
	/// Keeps the run's distance and the best one, then shows the stats screen and its stamp.
	/// </summary>
	public IEnumerator EndGame(bool win, float distance) {
		UpdateDistance(distance);
		// The distance is truncated to a whole number here, so 12.9 is stored as 12.
		PersistenceManager.Instance.SetBestDistance((int)distance);
		PersistenceManager.Instance.Save();
		// Waits until the end of the frame before showing the stats screen.
		yield return new WaitForEndOfFrame();
		StatsScreen.Instance.Show();
		StatsScreen.Instance._stampManager.ShowStamp(distance, 1.0f);
	}
}
