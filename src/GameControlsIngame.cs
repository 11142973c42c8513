/*
 * Holds the in-game butter button's transform, which Scene sets as a child.
 */
using UnityEngine;

public class GameControlsIngame : Singleton<GameControlsIngame>
{
	public Transform butterButton;
}
