/*
 * Victim state in the Scripts/StateMachine menu that overrides the four inherited hooks.
 */
using UnityEngine;

[AddComponentMenu("Scripts/StateMachine/VictimStateFlying")]
public class VictimStateFlying : VictimState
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
