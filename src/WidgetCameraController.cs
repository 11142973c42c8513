/*
 * Sets the camera once in Awake: its orthographic size becomes three quarters of the authored
 * value, so 5 becomes 3.75, and its aspect is fixed to 640/960, about 0.667.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Widget/WidgetCameraController")]
public class WidgetCameraController : MonoBehaviour {
	private float _orthographicSize;
	private float _screenRatio;
	
	private Transform _transform;
	private Camera _camera;
	
	private void Awake() {
		_camera = GetComponent<Camera>();
		
		_orthographicSize = _camera.orthographicSize * 0.75f;
		_screenRatio = 640.0f / 960.0f;
		
		_camera.aspect = _screenRatio;
		
		_camera.orthographicSize = _orthographicSize;		
	}
}
