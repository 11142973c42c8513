/*
 * Creature variant that supplies its own run, hurt, fall, land, charge and charge-hit animations
 * by overriding six hooks declared in CreatureController.
 */
using UnityEngine;

public class BadBirdController : CreatureController
{
	#region Unity Methods
	void Start()
	{

	}
	#endregion

	#region Inherited Methods
	#region Open return methods
	#endregion
	
	#region Actions
	public override void PlayRunAnimation()
	{
	}
	
	public override void PlayHurtAnimation()
	{
	}

	public override void PlayFallAnimation()
	{
	}
	
	public override void PlayLandAnimation()
	{
	}

	public override void PlayChargeAnimation()
	{
	}

	public override void PlayChargeHitAnimation()
	{
	}
	#endregion
	#endregion
}
