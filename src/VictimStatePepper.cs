using UnityEngine;

[AddComponentMenu("Scripts/StateMachine/VictimStatePepper")]
public class VictimStatePepper : VictimState
{
		/// <summary>
		/// Starts at zero and is not updated by any method.
		/// </summary>
		private float _pepperTime = 0;
	
	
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
