/*
 * Tracks fingers for the notification screen from NotificationFakeTouch values. The manager hands
 * each touch to every NotificationFinger in _fingers, and each finger flags itself as updated, so
 * a second update before a reset is logged as an error.
 */
using UnityEngine;
using System.Collections;

public class NotificationFinger {

	private bool _updated = false;
	
	public NotificationFinger(NotificationFakeTouch touch) {
	}

	public void ResetUpdatedFlag () {
	}

	/// <summary>
	/// The flag is set even after the error is logged, so only ResetUpdatedFlag clears it, and
	/// every further call until then logs again.
	/// </summary>
	public void UpdateTouch(NotificationFakeTouch touch) {
		if (_updated) 
			Debug.LogError ("Updated twice!");
		_updated = true;
	}

}

public class NotificationInputManager : MonoBehaviour {

	private static NotificationInputManager _instance = null;
	public ArrayList _fingers = null;
    private bool _wasMouseDown = false;
	
	private void HandleTouch(NotificationFakeTouch touch) {
		// foreach casts each ArrayList item to NotificationFinger, so any other element type
		// throws InvalidCastException, and changing the list during the loop throws
		// InvalidOperationException.
		foreach (NotificationFinger current in _fingers) {
			current.UpdateTouch (touch);
		}
	}

	private void HandleIPhoneInput() {
		// nothing
	}

	private void HandlePCInput() {
	}

    private void CleanupEndedTouches() {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
