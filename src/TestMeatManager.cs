/*
 * Switches this behaviour off as soon as Start runs.
 */
using UnityEngine;

public class TestMeatManager : MonoBehaviour
{
	private void Start()
	{
		enabled = false;
	}
}
