using UnityEngine;

/// <summary>
/// Base for the page buttons. A subclass that does not override OnClick does nothing on click.
/// </summary>
public class NotificationButton : MonoBehaviour {

	public Camera Cam;
	public Transform NotificationEngine;
	
	protected NotificationWWWFetcher _notificationEngine;

	private bool _touched = false;
	private bool _visible = true;
	private bool _wasTouched = false;
	private bool _touchable = false;


	protected virtual void OnClick() {}

	private void UpdateBounds () {
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
