/*
 * Component for a collectible with a colour, a flag allowing projectiles and a precious rank
 * starting at -1, plus visibility, collected and phase, frequency and amplitude state.
 */
using UnityEngine;

public class Collectible : MonoBehaviour
{
	public CollectibleColor _color;
	public bool _allowProjectile;
	private int _preciousRank = -1;

	private bool _visible;
	private bool _collected;
	private Transform _transform;

	private float _phase;
	private float _frequency;
	private float _amplitude;
	private float _2PI;

	public int PreciousRank { set {
		}
	}

	private void Awake()
	{
	}

	private void OnBecameVisible()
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
