/*
 * A StateMachine subclass holding one private reference per victim state, fourteen in all, each
 * exposed through a write-only property, plus a private Unity Awake hook.
 */
using UnityEngine;


public class VictimStateMachine : StateMachine {
	
	private VictimStateStand _stand;
	private VictimStateKicked _kicked;
	private VictimStateBounced _bounced;
	private VictimStateBreaking _breaking;
	private VictimStateFlying _flying;
	private VictimStateHitGround _hitGround;
	private VictimStateSkidding _skidding;
	
	private VictimStateEaten _eaten;
	private VictimStateSpitted _spitted;
	
	private VictimStateFollowLine _followLine;
	
	private VictimStateBubble _bubble;
	private VictimStateEgg _egg;
	private VictimStatePepper _pepper;
	private VictimStatePowerup _powerup;

	/// <summary>
	/// Setter only, like every property below, so callers can assign a state but cannot read one
	/// back through the property.
	/// </summary>
	public VictimStateStand Stand {			
		set {
		}
	}
	public VictimStateKicked Kicked {			
		set {
		}
	}
	public VictimStateBounced Bounced {			
		set {
		}
	}
	public VictimStateBreaking Breaking {			
		set {
		}
	}
	public VictimStateFlying Flying {			
		set {
		}
	}
	public VictimStateHitGround HitGround {			
		set {
		}
	}
	public VictimStateSkidding Skidding {			
		set {
		}
	}
	public VictimStateEaten Eaten {			
		set {
		}
	}
	public VictimStateSpitted Spitted {			
		set {
		}
	}
	public VictimStateFollowLine FollowLine {			
		set {
		}
	}
	public VictimStateBubble Bubble {
		set {
		}
	}
	public VictimStateEgg Egg {
		set {
		}
	}
	public VictimStatePepper Pepper {
		set {
		}

	}
	public VictimStatePowerup Powerup {
		set {
		}
	}
	
	/// <summary>
	/// Unity invokes Awake even when it is private, so no caller in code is needed for it to run.
	/// </summary>
	private void Awake()
	{
	}
}
