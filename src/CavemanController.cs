/*
 * Like the cavegirl, overrides the alternate-idle, show, hide and open-mouth hooks and stores its
 * last idle time.
 */
using UnityEngine;

public class CavemanController : CreatureController
{
	private float _timeLastIdle;

	#region Unity Methods
	void Start()
	{
	}
	
	#region Open Return Methods
	public override void HandleAlternateIdleAnimation()
	{
	}
	
	public override void Show()
	{
	}

	public override void Hide()
	{
	}
	
	public override void OpenMouth()
	{
	}
	#endregion
	#endregion
}
