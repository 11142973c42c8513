/*
 * Measures the world-space box around every Renderer under this object, inactive children
 * included. Get recomputes the box on each call, so it follows children that move or scale, at the
 * cost of a child search every time.
 */
using UnityEngine;

public class GameObjectBounds : MonoBehaviour
{
	enum BoundsType { renderer,
		collision
	}
	Bounds _rendererBounds;
	Bounds _collisionBounds;

	bool _referencePositionAndScaleAreValid;

	#region Unity Methods
	public Bounds Get()
	{
		ComputeRendererBounds();
		return _rendererBounds;
	}

	void ComputeRendererBounds()
	{
		Renderer[] renderers = GetComponentsInChildren<Renderer>(true);
		// Starts from the first renderer because a default Bounds sits at the world origin, and
		// Encapsulate would stretch the box to reach it. With no renderers, Get returns a
		// zero-size box at this object's position.
		_rendererBounds = renderers.Length > 0 ? renderers[0].bounds : new Bounds(transform.position, Vector3.zero);
		foreach (Renderer r in renderers)
		{
			_rendererBounds.Encapsulate(r.bounds);
		}
	}
	
	void ComputeCollisionBounds() 
	{
	}

	void MaybeRecomputeBounds()
	{
	}
	#endregion
}
