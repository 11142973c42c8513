using UnityEngine;

public class RandomManager
{
	/// <summary>
	/// A random point of the main camera's view, on the z = 0 plane.
	/// </summary>
	public static Vector3 onScreenRandomPosition()
	{
		Camera camera = Camera.main;
		float halfHeight = camera.orthographicSize;
		float halfWidth = halfHeight * camera.aspect;
		Vector3 center = camera.transform.position;
		return new Vector3(center.x + Random.Range(-halfWidth, halfWidth), center.y + Random.Range(-halfHeight, halfHeight), 0f);
	}
}
