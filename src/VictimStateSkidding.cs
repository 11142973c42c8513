/*
 * A victim state that adds an integer counter field to the four overridden hooks.
 */
using UnityEngine;

[AddComponentMenu("Scripts/StateMachine/VictimStateSkidding")]
public class VictimStateSkidding : VictimState
{
	
	private int _count;
	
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
