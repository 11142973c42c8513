/*
 * Singleton holding music state: the clip list, the current AudioTrack, a music volume and an
 * AudioListener. It also has one-shot sound calls that take a clip, a world position or the
 * listener flag, a volume and, for some, a pitch.
 */
using UnityEngine;
using System.Collections;

public class AudioManager : Singleton<AudioManager> 
{
	public AudioClip[] _tracks;
	bool  _isMusicPlaying;
	public  AudioTrack  _currentTrack;
	float _appMusicVolume;
	
	/// <summary>
	/// Public, so each scene's Inspector can override the default of true.
	/// </summary>
	public bool _autostartMusic = true;


	AudioListener _listener;

	private void SetVolume( float volume )
	{
	}

	#region Unity Methods
	protected override void Init()
	{	
	}

	public void PlayTrack( AudioTrack track )
	{
	}
	
	IEnumerator PlayTrackCoroutine( AudioTrack track )
	{

		yield break;
	}
	
	public void StopMusic()
	{
	}

	/// <summary>
	/// Unity calls this with true when the application pauses and with false when it resumes.
	/// </summary>
	public void OnApplicationPause( bool pause )
	{
	}
	
	public void Update()
	{
	}

	public void UpdateMusicVolume()
	{
	}

	public void PlaySoundArray( AudioClip[] soundFXs, Vector3 pos, float vol, bool atListener )
	{
	}

	public void PlaySoundAtListener(AudioClip soundFX, float vol) 
	{
	}

	public void PlaySoundAtListenerWithPitch(AudioClip soundFX, float vol, float pitch) 
	{
	}

	public void PlaySound(AudioClip soundFX, Vector3 pos, float vol, bool atListener, float pitch)
	{
	}

	IEnumerator FadeIn (AudioTrack track)
	{
		
		yield break;
	}

	
	IEnumerator DisableMusic ()
	{

		yield break;
	}
	#endregion
}
