/*
 * Three states, not shown, pending and already shown, numbered 0 to 2.
 */
using UnityEngine;

enum GRTState {
	notShown,
	pending,
	alreadyShown
}
