using UnityEngine;

/// <summary>
/// Keeps what the crosshair is told: a finger held down, time stopped, and whether it still hovers
/// over the kick position.
/// </summary>
public class CrosshairManager : Singleton<CrosshairManager>
{
	public bool _holdingTouch = false;
	public bool _hoveringTime = false;
	public bool _hoveringPosition = true;

	public void HoldingTouch()
	{
		_holdingTouch = true;
	}

	public void StoppedHoldingTouch()
	{
		_holdingTouch = false;
	}

	public void HoveringTime()
	{
		_hoveringTime = true;
	}

	public void StoppedHoveringTime()
	{
		_hoveringTime = false;
	}

	public void StopHoveringPosition()
	{
		_hoveringPosition = false;
	}
}
