using UnityEngine;

/// <summary>
/// Decides the kick: its angle when the clock starts and its power when a gauge stops.
/// </summary>
public class PlaygroundManager : Singleton<PlaygroundManager>
{
	public float _serverPower = 0f;
	public float _serverAngle = 0f;

	public void NewAngle()
	{
		_serverAngle = Random.Range(GameSettings.Kicking_Minimum_Angle, GameSettings.Kicking_Maximum_Angle);
	}

	public void HitPower()
	{
		_serverPower = Random.Range(GameSettings.Kicking_Minimum_Power, GameSettings.Kicking_Maximum_Power);
		KickerManager.Instance.StartGame();
	}
}
