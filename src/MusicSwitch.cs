/*
 * Holds an Inspector ambiance clip, with a delayed-start coroutine and a PlayMusic coroutine
 * taking the clip to switch to.
 */
using UnityEngine;
using System.Collections;

public class MusicSwitch : MonoBehaviour 
{
	public AudioClip ambiance;
	AudioClip _music;



	#region Unity Methods
	void Start() 
	{
	}

	IEnumerator DelayedStart()
	{

		yield break;
	}

	IEnumerator PlayMusic(AudioClip toClip)
	{

		yield break;
	}

	#endregion
}
