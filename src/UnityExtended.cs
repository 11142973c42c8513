using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Helpers over the Unity API: lookups that include inactive objects, layers by name, and small
/// extensions to Transform, Renderer and Component.
/// </summary>
public static class UnityExtended
{
	/// <summary>
	/// The first T on t or below it, inactive objects included.
	/// </summary>
	public static T GetComponentInChildren<T>(Transform t) where T : Component
	{
		return t.GetComponentInChildren<T>(true);
	}

	/// <summary>
	/// Every T below the object, not counting the object itself.
	/// </summary>
	public static T[] GetComponentsInDescendants<T>(GameObject go) where T : Component
	{
		List<T> list = new List<T>();
		foreach(T c in go.GetComponentsInChildren<T>(true))
		{
			if(c.gameObject != go)
			{
				list.Add(c);
			}
		}
		return list.ToArray();
	}

	public static T[] GetComponentsInDescendants<T>(this Component c) where T : Component
	{
		return GetComponentsInDescendants<T>(c.gameObject);
	}

	public static void SetLayer(Transform t, string layerName)
	{
		int layer = LayerMask.NameToLayer(layerName);
		foreach(Transform child in t.GetComponentsInChildren<Transform>(true))
		{
			child.gameObject.layer = layer;
		}
	}

	public static int BitMaskFromStringArray(string[] layerNames)
	{
		int mask = 0;
		foreach(string name in layerNames)
		{
			mask |= 1 << LayerMask.NameToLayer(name);
		}
		return mask;
	}

	/// <summary>
	/// True once t is more than distance behind other along X.
	/// </summary>
	public static bool IsBehind(this Transform t, Transform other, float distance)
	{
		return t.position.x < other.position.x - distance;
	}

	public static void Hide(this Renderer r, bool hide)
	{
		r.enabled = !hide;
	}
}
