/*
 * Component for a pickup that keeps visibility, collected, phase, frequency and amplitude state, a
 * victim transform and a magnet duration; its pickup radius of 3.5 is stored squared as 12.25.
 */
using UnityEngine;

public class Pebble : MonoBehaviour
{
	private const float _sqrPickupDistance = 12.25f;
	private bool _visible;
	private bool _collected;
	private Transform _transform;

	private float _phase;
	private float _frequency;
	private float _amplitude;
	private float _2PI;
	private Transform _victimTransform;
	private Duration _magnetTranslationduration;

	private void Awake()
	{
	}

	private void OnBecameVisible()
	{
	}

	public void Reset() 
	{
	}

	private void OnBecameInvisible()
	{
	}
	
	private void UpdatePosition()
	{
	}

	private void CheckForCollect()
	{
	}
}
