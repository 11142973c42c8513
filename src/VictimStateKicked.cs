/*
 * Victim state, listed under Scripts/StateMachine, that overrides the four inherited state hooks.
 */
using UnityEngine;

[AddComponentMenu("Scripts/StateMachine/VictimStateKicked")]
public class VictimStateKicked : VictimState
{
	public override void OnEnter ()
	{
	}
	
	public override void OnExecute ()
	{

	}
	
	public override void OnExit()
	{
	}
	
	public override void Maybe()
	{
	}
}
