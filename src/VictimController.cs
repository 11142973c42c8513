using UnityEngine;

/// <summary>
/// The kicked victim. It floats while it rides a line, and its vertical velocity can be held at
/// zero while it follows one.
/// </summary>
public class VictimController : MonoBehaviour
{
	public bool _isStuck = false;
	private Line _line = null;
	private bool _yVelocityLocked = false;

	public bool CollidersEnabled
	{
		set
		{
			foreach(Collider c in GetComponentsInChildren<Collider>(true))
			{
				c.enabled = value;
			}
		}
	}

	public void OnChangeLine(Line line)
	{
		_line = line;
	}

	public bool IsFloating()
	{
		return _line != null;
	}

	public void LockYVelocity(float y)
	{
		_yVelocityLocked = true;
	}

	public void UnlockYVelocity()
	{
		_yVelocityLocked = false;
	}

	private void FixedUpdate()
	{
		if(_yVelocityLocked && rigidbody)
		{
			Vector3 v = rigidbody.velocity;
			rigidbody.velocity = new Vector3(v.x, 0f, v.z);
		}
	}
}
