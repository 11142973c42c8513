/*
 * A victim state overriding only Maybe, with no component menu entry.
 */
using UnityEngine;

public class VictimStatePowerup : VictimState
{
	public override void Maybe()
	{
	}
}
