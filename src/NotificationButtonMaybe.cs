/*
 * Overrides NotificationButton's empty virtual OnClick for the maybe choice.
 */
using UnityEngine;

public class NotificationButtonMaybe : NotificationButton {

	protected override void OnClick() {
	}
}
