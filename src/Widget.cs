/*
 * Base widget that caches its parent's camera controller in Awake and calls the overridable Init
 * from Start; Show and Hide only set the visible flag.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Widget/Widget")]
public class Widget : MonoBehaviour {
	protected bool _visible = false;
	
	private WidgetCameraController _camera;
	
	private void Awake() {
		// Requires a parent transform.
		_camera = transform.parent.GetComponent<WidgetCameraController>();
	}
	
	private void Start() {
		Init();
	}
	
	protected virtual void Init() {}
	
	public virtual void Show() {
		_visible = true;
	}
	
	public virtual void Hide() {
		_visible = false;
	}
}
