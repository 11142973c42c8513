/*
 * Holds English and French button sets and the notification engine. Init is the public entry, with
 * private helpers that localize, hide unwanted buttons and disable a button list.
 */
using UnityEngine;

public class NotificationPage : MonoBehaviour {
	public Transform[] ButtonsEn;
	public Transform[] ButtonsFr;
	public Transform NotificationEngine;
	
	private NotificationWWWFetcher _notificationEngine;

	private static readonly int NO = 0;

	public void Init () {
	}

	private void LocalizePage() {
	}



	private void HideUnwantedButtons() {
	}
	
	private void DisableButtons(Transform[] list) {
	}
}
