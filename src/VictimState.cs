using UnityEngine;

[AddComponentMenu("Scripts/StateMachine/VictimState")]
public class VictimState : State
{
	//little optimization to not use dictionary to get components
	private VictimController _victim;
	/// <summary>
	/// Cached for subclasses, but private here, so subclasses cannot read it directly.
	/// </summary>
	private CreatureController _creature;
	private VictimStateMachine _vsm;
}
