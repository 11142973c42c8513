/*
 * Component linked to a tracking camera, a game camera controller and a victim target, with public
 * Show and Hide and a LateUpdate hook.
 */
using UnityEngine;


public class Vignette : MonoBehaviour {
	
	/// <summary>
	/// Public fields are serialized by Unity, so they can be set in the Inspector.
	/// </summary>
	public Camera _trackingCamera;
	public GameCameraController _camera;
	
	private bool _visible = false;
	
	private Transform _transform;
	
	private SpriteText _vignetteDistance;
	private bool _animating = false;
	
	private VictimController _target;
	
	
	
	private void Awake()
	{
	}


	
	// Use this for initialization
	private void Start ()
	{
	}
	
	private void SetChildActive(bool active)
	{
	}
	
	public void Show()
	{
	}
	
	public void Hide()
	{
	}
	
	
	// Update is called once per frame
	private void LateUpdate ()
	{
	}
}
