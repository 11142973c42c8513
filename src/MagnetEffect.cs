/*
 * Effect attached to a creature: Show activates it, turns its own renderer on and plays its sound
 * once, Hide raises a flag, and LateUpdate keeps it on the creature.
 */
using UnityEngine;

public class MagnetEffect : MonoBehaviour
{
	private bool _hide = false;
	public CreatureController _creature;
	private Renderer[] _renderers;
	public AudioSource _sound;

	private void Awake()
	{
		_renderers = GetComponentsInChildren<Renderer>(true);
	}

	public void Show(Transform follow)
	{
		gameObject.SetActive(true);
		Display(true);
		_sound.Play();
		_sound.loop = false;
	}

	public void Hide()
	{
		_hide = true;
	}

	private void Display(bool on)
	{
		foreach(Renderer r in _renderers)
		{
			// Of the renderers collected in Awake, including inactive ones, only the renderer on
			// this object itself is switched.
			if(r == renderer)
			{
				r.enabled = on;
			}
		}
	}

	/// <summary>
	/// Follows its creature.
	/// </summary>
	private void LateUpdate()
	{
		if(_creature)
		{
			transform.position = _creature.transform.position;
		}
	}
}
