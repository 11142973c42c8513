/*
 * Exposes Play with a clip and Stop, tracks a _playing flag, and has a per-frame Update and a
 * coroutine.
 */
using UnityEngine;
using System.Collections;

public class LineSound : MonoBehaviour
{
	bool _playing;

	public void Awake()
	{
	}

	public void Play( AudioClip clip )
	{
	}

	public void Update()
	{
	}

	IEnumerator PlayCoroutine()
	{

		yield break;
	}

	public void Stop()
	{}
}
