/*
 * Overrides NotificationButton's empty virtual OnClick for the no choice.
 */
using UnityEngine;

public class NotificationButtonNo : NotificationButton {

	protected override void OnClick() {
	}
}
