/*
 * Holds the free-ink controls' zoom button transform, which Scene sets as a child.
 */
using UnityEngine;

public class GameControlsIngameFreeInk : Singleton<GameControlsIngameFreeInk>
{
	public Transform zoomButton;
}
