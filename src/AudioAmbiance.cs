/*
 * Pairs a music AudioTrack with a volume that starts at 0, and has a fade-in coroutine.
 */
using UnityEngine;
using System.Collections;

public class AudioAmbiance : MonoBehaviour 
{
	float _volume = 0.0f;	
	public AudioTrack  _musicTrack;


	#region Unity Methods
	public void Awake()
	{
	}
	
	public void Start()
	{
	}

	public void UpdateVolumeLevel()
	{
	}
	
	IEnumerator FadeInCoroutine()
	{

		yield break;
	}
	#endregion
}
