/*
 * Loading configuration for a named scene. Its terrain unload step marks the tutorial as shown
 * when a persistence manager exists, and its terrain load step waits one frame; the background
 * steps come from the base class.
 */
using System.Collections;
using System.Collections.Generic;

public class LoadSceneConfig : LoadingManagerConfig
{
	private string _sceneName;

	public LoadSceneConfig(string sceneName)
	{
		_sceneName = sceneName;
	}
	
	private IEnumerator UnloadScene()
	{
		if(PersistenceManager.Instance)
		{
			PersistenceManager.Instance.TutorialShown = true;
		}
		yield break;
	}

	private IEnumerator LoadScene()
	{
		yield return null;
	}

	public override IEnumerator unloadTerrain()
	{
		return UnloadScene();
	}

	public override IEnumerator loadTerrain()
	{
		return LoadScene();
	}
}
