/*
 * MonoBehaviour with an Awake hook that runs when its object loads.
 */
using UnityEngine;

public class RandomLoadingScreen : MonoBehaviour
{
	private void Awake()
	{
	}
}
