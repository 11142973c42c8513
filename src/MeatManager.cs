/*
 * Holds an array of meat transforms and a static instance reference.
 */
using UnityEngine;

public class MeatManager : MonoBehaviour
{
	public Transform[] _meats;

	private static MeatManager _instance;

	public void SpawnRandomMeat(Vector3 position, int number)
	{
	}

	private void Start()
	{
	}
}
