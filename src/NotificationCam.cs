/*
 * Camera component for the notification screen. Start runs once, before its first frame.
 */
using UnityEngine;

public class NotificationCam : MonoBehaviour {
	void Start () {
	}
}
