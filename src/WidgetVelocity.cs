/*
 * Caches the SpriteText of the child named velocity when Awake runs.
 */
using UnityEngine;

public class WidgetVelocity : MonoBehaviour {
	private SpriteText _text;
	
	private VictimController _punted;
	
	private int _velocity = 0;
	
	private void Awake() {
		_text = transform.Find("velocity").GetComponent<SpriteText>();		
	}
	
	private void FixedUpdate() {
		
	}
}
