/*
 * On each physics step, writes the run's whole-number distance with two decimals, so 42 shows as
 * "42.00 ft.".
 */
using UnityEngine;

public class WidgetDistance : MonoBehaviour {
	private SpriteText _text;
	
	private void Awake() {
		_text = transform.Find("distance").GetComponent<SpriteText>();		
	}
	
	private void FixedUpdate() {
		_text.Text = GameStatsManager.Instance.Distance.ToString("N2") + " ft.";
	}
}
