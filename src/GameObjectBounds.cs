using UnityEngine;

public class GameObjectBounds : MonoBehaviour
{
	enum BoundsType { renderer,
		collision
	}
	Bounds _rendererBounds;
	Bounds _collisionBounds;

	/// <summary>
	/// Marks whether the cached bounds still match the reference position and scale.
	/// </summary>
	bool _referencePositionAndScaleAreValid;

	#region Unity Methods
	void ComputeRendererBounds()
	{
	}
	
	void ComputeCollisionBounds() 
	{
	}

	void MaybeRecomputeBounds()
	{
	}
	#endregion
}
