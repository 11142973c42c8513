/*
 * Names the two audio tracks, jungle and graveyard, numbered 0 and 1.
 */
using UnityEngine;

public enum AudioTrack
{
	jungle,
	graveyard
}
