using UnityEngine;

/// <summary>
/// Named menu sounds, with none as the last value, 6.
/// </summary>
public enum MenuSound
{
	press,
	back,
	swish1,
	swish2,
	kaching,
	stamp,
	none
}
