using UnityEngine;

/// <summary>
/// Every state subclass overrides OnEnter, OnExecute, OnExit and Maybe from State.
/// </summary>
[AddComponentMenu("Scripts/StateMachine/VictimStateBubble")]
public class VictimStateBubble : VictimState
{
		/// <summary>
		/// Starts at zero; no code advances it, so it is not a live bubble timer.
		/// </summary>
		private float _bubbleTime = 0;
	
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
