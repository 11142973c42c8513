/*
 * A VictimState subclass overriding OnEnter, OnExecute, OnExit and Maybe from its base.
 */
using UnityEngine;

[AddComponentMenu("Scripts/StateMachine/VictimStateSpitted")]
public class VictimStateSpitted : VictimState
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
