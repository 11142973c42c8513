/*
 * A MonoBehaviour with no members or callbacks, so attaching it changes no behavior.
 */
using UnityEngine;

public class ProbeAudio : MonoBehaviour 
{
	// DEBUG aid
	#region Unity Methods
	#endregion
}
