/*
 * A victim state, listed under Scripts/StateMachine, overriding the four inherited state hooks.
 */
using UnityEngine;

[AddComponentMenu("Scripts/StateMachine/VictimStateBounced")]
public class VictimStateBounced : VictimState
{
	public override void OnEnter ()
	{
	}
	
	public override void OnExecute ()
	{
	}

	public override void OnExit ()
	{
	}
	
	public override void Maybe()
	{
	}
}
