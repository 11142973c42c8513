/*
 * Effect attached to a creature: Show activates its object, Hide raises a flag, and each
 * LateUpdate moves it onto the creature's position.
 */
using UnityEngine;

public class BubbleEffect : MonoBehaviour
{
	private bool _hide = false;
	public CreatureController _creature;
	private Renderer _renderer;

	private void Awake()
	{
		_renderer = GetComponent<Renderer>();
	}

	public void Show(Transform follow)
	{
		gameObject.SetActive(true);
	}

	public void Hide()
	{
		_hide = true;
	}

	/// <summary>
	/// Follows its creature.
	/// </summary>
	private void LateUpdate()
	{
		// The check skips the copy while no creature is assigned or after it is destroyed.
		if(_creature)
		{
			transform.position = _creature.transform.position;
		}
	}
}
