/*
 * Effect attached to a creature: Show activates its object, Hide raises a flag, and LateUpdate
 * keeps it on the creature.
 */
using UnityEngine;

public class ButterEffect : MonoBehaviour
{
	private bool _hide = false;
	public CreatureController _creature;

	private void Awake()
	{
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
		if(_creature)
		{
			transform.position = _creature.transform.position;
		}
	}
}
