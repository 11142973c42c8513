/*
 * Unity calls OnBecameVisible when any camera starts seeing this object's renderer, and
 * OnBecameInvisible when no camera sees it.
 */
using UnityEngine;

public class RendererEventDispatcher : MonoBehaviour 
{
	GameObject parent;
	
	#region Unity Methods
	void Awake()
	{
	}

	void OnBecameVisible()
	{
	}

	void OnBecameInvisible()
	{
	}
	#endregion
}
