using UnityEngine;

public class TexturedQuad : MonoBehaviour {
	protected MeshFilter meshFilter;
	protected MeshRenderer meshRenderer; 
	
	/// <summary>
	/// Stays null until something assigns it; the Configure body is empty.
	/// </summary>
	private Texture2D _texture = null;
	
	public void Configure(Texture2D texture) {
	}
}
