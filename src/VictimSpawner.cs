using UnityEngine;

//making this a singleton so States can access it easily.
public class VictimSpawner : Singleton<VictimSpawner>
{
	//used to pick the random victim
	public Transform[] _victimPrefabs;	
	/// <summary>
	/// Assigned in the Inspector, like _victimPrefabs above.
	/// </summary>
	public Transform[] _vignettePrefabs;
	
	//the created victim. Can't be new because of the prefab/transform hierarchy issue.
	private Transform _victim = null;
	
	/// <summary>
	/// Public Start is still picked up by Unity as the MonoBehaviour message.
	/// </summary>
	public void Start()
	{
	}
}
