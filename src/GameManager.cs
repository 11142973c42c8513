using UnityEngine;

public class GameManager : Singleton<GameManager> {
	private GameCameraController _camera;
	
	private bool _gameStarted = false;
	
	/// <summary>
	/// Calls after the first have no effect.
	/// </summary>
	public void StartGame() {
		if(!_gameStarted) {
			 _gameStarted = true;
		}
	}
}
