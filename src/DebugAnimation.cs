/*
 * Debug component that keeps animation names, a count and a current index, and draws through OnGUI
 * with _hidden starting true.
 */
using UnityEngine;

public class DebugAnimation : MonoBehaviour 
{
	string[] _animationNames;
	int _animationCount;
	int _animationIndex;

	public bool _hidden = true;

	private void UpdateAnimation()
	{
	}
	
	void OnGUI()
	{
	}
	
	#region Unity Methods
	void Update()
	{
	}

	void Start()
	{
	}
	#endregion
}
