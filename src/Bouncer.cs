/*
 * Unity component that tracks whether a bounce animation is playing and whether the scale was
 * backed up, and puts local scale back to one on every enable.
 */
using UnityEngine;

public class Bouncer : MonoBehaviour
{
	public bool _configuredInWorldSpace = true;
	private bool _scaleBackedUp = false;
	private bool _animationPlaying;
	private float _y = .5f;
	private float _t = .33f;

	public Vector3 BounceVelocity
	{
		set 
		{
		}
	}

	public void BackupScale()
	{
		_scaleBackedUp = true;
	}

	public void Awake()
	{
	}

	public void OnEnable()
	{
		_animationPlaying = false;
		transform.localScale = Vector3.one;
	}

	public void OnTriggerEnter(Collider other)
	{
	}
}
