/*
 * Unity component that keeps a private VictimController reference and defines a physics-step
 * callback.
 */
using UnityEngine;

public class ActiveGround : MonoBehaviour
{
	private VictimController _target;

	private void FixedUpdate()
	{
	}
}
