using UnityEngine;

public class VignetteBackground : MonoBehaviour {

	private GameCameraController _camera;
	private VictimController _victim;

	/// <summary>
	/// Cached so Update avoids repeated transform lookups.
	/// </summary>
	private Transform _transform;		//this object
	/// <summary>
	/// Cached renderer whose material alpha controls the quad's opacity.
	/// </summary>
	private Renderer _renderer; 		//the quad's renderer, -> So i can set the opacity

	public void Start () {
	}
	
	//controls various values for the vignette BG
	public void Update () {
	}
}
