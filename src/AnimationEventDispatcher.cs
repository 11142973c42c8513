/*
 * Unity animation events can call private methods such as Dispatch by name, passing a string.
 */
using UnityEngine;

public class AnimationEventDispatcher : MonoBehaviour 
{
	GameObject _listener;

	private void Dispatch (string method)
	{

	}
}
