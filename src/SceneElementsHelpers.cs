using UnityEngine;

/// <summary>
/// Sits on the Player and answers whether its colliders contain a point, or lie within
/// _approachDistance of it.
/// </summary>
public class SceneElementsHelpers : MonoBehaviour
{
	public float _approachDistance = 1.5f;

	public bool CollidersContainPoint(Vector3 position)
	{
		foreach(Collider c in GetComponentsInChildren<Collider>())
		{
			if(c.enabled && c.bounds.Contains(position))
			{
				return true;
			}
		}
		return false;
	}

	public bool CollidersContainApproach(Vector3 position)
	{
		foreach(Collider c in GetComponentsInChildren<Collider>())
		{
			if(c.enabled && c.bounds.SqrDistance(position) <= _approachDistance * _approachDistance)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The same test at the point being touched.
	/// </summary>
	public bool CollidersContainApproach()
	{
		return CollidersContainApproach(InputManager.Instance.GetPosition());
	}
}
