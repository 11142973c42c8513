/*
 * Victim state added via the Scripts/StateMachine menu, overriding the enter, execute, exit and
 * Maybe hooks.
 */
using UnityEngine;

[AddComponentMenu("Scripts/StateMachine/VictimStateBreaking")]
public class VictimStateBreaking : VictimState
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
