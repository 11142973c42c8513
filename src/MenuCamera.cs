/*
 * Menu camera component whose Start Unity calls once, before its first frame.
 */
using UnityEngine;

public class MenuCamera : MonoBehaviour
{
	public void Start()
	{
	}
}
