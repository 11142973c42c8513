/*
 * Swaps the renderer's shared material between a French material and the material it had at Awake,
 * according to the current language, on startup and on each enable.
 */
using UnityEngine;
using System.Collections;

public class LocalizedMaterial : MonoBehaviour
{
	private Language _currentLanguage = Language.english;
	public Material _frenchMaterial = null;
	private Material _englishMaterial = null;
	public bool _dynamicUpdate = false;

	private void Awake()
	{
		// The material present at Awake is treated as the English one.
		_englishMaterial = renderer.sharedMaterial;
	}

	private void Start()
	{
		StartCoroutine(UpdateMaterial());
		if(!_dynamicUpdate)
		{
			// Without dynamic update, the material is refreshed once and the behaviour is then
			// disabled.
			enabled = false;
		}
	}

	private void OnEnable()
	{
		// OnEnable runs before Start on the first enable, so the material is set twice at startup;
		// re-enabling a disabled component refreshes it again.
		StartCoroutine(UpdateMaterial());
	}

	private IEnumerator UpdateMaterial()
	{
		_currentLanguage = LocalizationManager.Instance.CurrentLanguage;
		renderer.sharedMaterial = _currentLanguage == Language.french ? _frenchMaterial : _englishMaterial;
		yield break;
	}
}
