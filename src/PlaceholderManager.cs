using UnityEngine;

/// <summary>
/// Desktop input switches: _mouse turns the mouse into a finger (0 on the device, where touches
/// come in); _clicked ends that finger's touch.
/// </summary>
public class PlaceholderManager : Singleton<PlaceholderManager>
{
	public int _mouse = 0;
	public int _clicked = 0;
}
