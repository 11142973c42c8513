/*
 * Singleton that holds the current language and stores it in PlayerPrefs. Init reads the stored
 * value, or saves English when no value is stored. ChangeLanguage updates the field and
 * PlayerPrefs together.
 */
using UnityEngine;

public class LocalizationManager : Singleton<LocalizationManager>
{
	public static readonly string _languageKey = "Language";
	public static readonly Language _defaultLanguage = Language.english;
	private Language _currentLanguage;
	
	protected override void Init()
	{
		if(PlayerPrefs.HasKey(_languageKey))
		{
			_currentLanguage = (Language)PlayerPrefs.GetInt(_languageKey);
		}
		else
		{
			ChangeLanguage(_defaultLanguage);
		}
	}

	public Language CurrentLanguage { get { return _currentLanguage; } }

	public void ChangeLanguage(Language lang)
	{
		_currentLanguage = lang;
		PlayerPrefs.SetInt(_languageKey, (int)lang);
	}

	public void ChangeToNextLanguage()
	{
		// Any language other than English switches to English, so repeated calls alternate between
		// English and French.
		ChangeLanguage(_currentLanguage == Language.english ? Language.french : Language.english);
	}
}
