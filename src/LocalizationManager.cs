using UnityEngine;

/// <summary>
/// Stores the current language, taken from the PlayerPrefs "Language" int.
/// </summary>
public class LocalizationManager : Singleton<LocalizationManager>
{
	public static readonly string _languageKey = "Language";
	public static readonly Language _defaultLanguage = Language.ENG;
	private Language _currentLanguage;
	
	protected override void Init()
	{
		// A saved language is used if there is one. Otherwise it falls back to English.
		if(PlayerPrefs.HasKey(_languageKey))
		{
			_currentLanguage = (Language)PlayerPrefs.GetInt(_languageKey);
		}
		else
		{
			ChangeLanguage(_defaultLanguage);
		}
	}

	public void ChangeLanguage(Language lang)
	{
		_currentLanguage = lang;
	}

	public void ChangeToNextLanguage()
	{
		// Only toggles between English and French. Any other language switches to English.
		ChangeLanguage(_currentLanguage == Language.ENG ? Language.FRE : Language.ENG);
	}
}
