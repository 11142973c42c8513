/*
 * A victim state with a blink flag starting false and a blink timer starting at zero, a private
 * HandleBlink helper and the four hooks.
 */
using UnityEngine;

[AddComponentMenu("Scripts/StateMachine/VictimStateStand")]
public class VictimStateStand : VictimState
{
	private bool _eyesBlinked = false;
	private float _timeBlink = 0;
	/// <summary>
	/// Not called by any method.
	/// </summary>
	private void HandleBlink()
	{
	}
	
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
