/*
 * Leaves this behaviour enabled at Start only when the current language matches the configured
 * one.
 */
using UnityEngine;

public class LocalizationEnforcer : MonoBehaviour
{
	public Language _enableOnlyInThisLanguage;

	private void Start()
	{
		enabled = LocalizationManager.Instance.CurrentLanguage == _enableOnlyInThisLanguage;
	}
}
