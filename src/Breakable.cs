/*
 * Component for a breakable object that stores horizontal and vertical break velocity factors,
 * clears its broken flag and camera on each enable, and can switch every renderer below a
 * transform.
 */
using UnityEngine;

public class Breakable : MonoBehaviour
{
	private GameCameraController _camera;
	public BreakableMaterial _breakableMaterial;
	private bool _broken;
	private float _breakVelocityX;
	private float _breakVelocityY;

	private void ShowAllRenderers(Transform t, bool show)
	{
		// Passing true includes inactive children, so renderers under hidden objects are switched
		// as well.
		foreach(Renderer r in t.GetComponentsInChildren<Renderer>(true))
		{
			r.enabled = show;
		}
	}

	public void SetBreakVelocityFactor(float velx, float vely)
	{
		_breakVelocityX = velx;
		_breakVelocityY = vely;
	}

	public void Break(Transform from)
	{
	}

	public void OnEnable()
	{
		_broken = false;
		_camera = null;
	}

	public void OnTriggerEnter(Collider other)
	{
	}
}
