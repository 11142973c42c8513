/*
 * Each Awake overwrites the static instance with this component, then calls the Init hook.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : Component
{
	protected static T _instance;

	public static T Instance { get { return _instance; } }
	
	void Awake()
	{
		_instance = this as T;
		Init();
	}
	
	protected virtual void Init()
	{
		
	}
}
