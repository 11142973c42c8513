/*
 * Singleton holding the menu clips as Inspector fields. PlayMenuSound takes a MenuSound value, and
 * the two private PlaySound overloads differ only in taking an explicit volume.
 */
using UnityEngine;

public class MenuSoundManager : Singleton<MenuSoundManager>
{
	public AudioClip _buttonPress;
	public AudioClip _backPress;

	public AudioClip _swish1;
	public AudioClip _swish2;

	public AudioClip _kaching;
	public AudioClip _score;

	public AudioClip _stamp;
	
	#region Private Methods
	private void PlaySound(AudioClip sfx)
	{
	}
	
	private void PlaySound (AudioClip sfx, float volume)
	{
	}
	#endregion
	
	#region Public Methods

	public void PlayMenuSound(MenuSound menuSound)
	{
	}
	
	#endregion
}
