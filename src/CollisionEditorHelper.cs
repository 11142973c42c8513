/*
 * Unity calls OnDrawGizmos only in the editor, and _visible is an Inspector toggle.
 */
using UnityEngine;

public class CollisionEditorHelper : MonoBehaviour 
{
	public bool _visible = true;
	
	#region Unity Methods
	void OnDrawGizmos() 
	{
	}
	#endregion
}
