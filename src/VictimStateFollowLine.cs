/*
 * Victim state that keeps a Line, an entry LinePoint, three more LinePoints, a float _t and a
 * saved velocity in fields, so they persist between its enter, execute and exit hooks.
 */
using UnityEngine;

[AddComponentMenu ("Scripts/StateMachine/VictimStateFollowLine")]
public class VictimStateFollowLine : VictimState
{
	private LinePoint _entryPoint;
	
	
	private Line _line;
	private LinePoint _A;
	private LinePoint _B;
	private LinePoint _C;
	
	private float _t;
	
	private float _backupVelocity;
	
	public override void OnEnter ()
	{
	}
	
	public override void OnExecute ()
	{
	}
	
	/// <summary>
	/// Private helpers; OnExecute does not call them.
	/// </summary>
	private void AttachToCurve()
	{
	}
	
	private void MaybeAdvance()
	{
	}
	
	public override void OnExit ()
	{
	}
	
	public override void Maybe()
	{
	}
}
