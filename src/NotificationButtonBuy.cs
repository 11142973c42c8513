/*
 * Overrides NotificationButton's empty virtual OnClick for the buy choice.
 */
using UnityEngine;

public class NotificationButtonBuy : NotificationButton {

	protected override void OnClick() {
	}
}
