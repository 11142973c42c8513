/*
 * Component that stores a French text string set in the inspector.
 */
using UnityEngine;

public class LocalizedSpriteText : MonoBehaviour
{
	public string _frenchText;
	
	private void Start()
	{
	}
}
