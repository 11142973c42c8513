using UnityEngine;

/// <summary>
/// Egg effect shown once the ink tank is full.
/// </summary>
public class EggEffect : MonoBehaviour
{
	private bool _hide = false;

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
}
