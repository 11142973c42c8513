/*
 * Persistent loader that runs a configuration's unload coroutines and then its load coroutines,
 * one after another, with IsLoading true meanwhile. Awake keeps the first instance across scene
 * loads and removes later duplicates.
 */
using UnityEngine;
using System.Collections;

public class LoadingManager : MonoBehaviour
{
	private bool _isLoading = false;

	private LoadingManagerConfig _currentConfig;
	private static LoadingManager _instance;
	private bool _initialized = false;

	public bool IsFirstLoad { get; set; }

	/// <summary>
	/// Returns false when no instance exists.
	/// </summary>
	public static bool IsLoading { get { return _instance && _instance._isLoading; } }

	public void ChangeConfig(LoadingManagerConfig newConfig)
	{
		_currentConfig = newConfig;
		// The order is fixed: terrain unload, background unload, terrain load, background load.
		StartCoroutine(LoadAll(new IEnumerator[] { _currentConfig.unloadTerrain(), _currentConfig.unloadBackground() }, new IEnumerator[] { _currentConfig.loadTerrain(), _currentConfig.loadBackground() }));
	}

	public void Awake()
	{
		if(_instance)
		{
			// A duplicate destroys only this component, not its GameObject.
			GameObject.Destroy(this);
		}
		else
		{
			_instance = this;
			GameObject.DontDestroyOnLoad(gameObject);
			_initialized = true;
		}
	}
	
	private IEnumerator LoadAll(IEnumerator[] unloadCoroutines, IEnumerator[] loadCoroutines)
	{
		_isLoading = true;
		foreach(IEnumerator unload in unloadCoroutines)
		{
			// Each step finishes before the next one starts because its nested coroutine is
			// yielded.
			yield return StartCoroutine(unload);
		}
		foreach(IEnumerator load in loadCoroutines)
		{
			yield return StartCoroutine(load);
		}
		_isLoading = false;
	}
}
