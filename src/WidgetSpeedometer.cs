/*
 * Finds seven light renderers and a needle pivot under the speedometer child, and turns every
 * light off. Below speed 100, each frame it lights the light for the current speed band and sets
 * the needle angle.
 */
using UnityEngine;

public class WidgetSpeedometer : MonoBehaviour {
	private const int _numberOfLights = 7;
	
	private Renderer[] _lights;
	private Transform _pivot;
	private float _currentRotation;
	
	private void Awake() {
		_lights = new Renderer[_numberOfLights];
		
		Transform background = transform.Find("speedometer");
		
		for(int i = 0; i < _numberOfLights; i++) {
			_lights[i] = background.Find("_light_" + i).renderer;
			_lights[i].enabled = false;
		}
		
		_pivot = background.Find("_pivot");
	}
	
	private void Update() {
		if(GameStatsManager.Instance.Speed < 100) {
			// The angle is 60 plus ceil(speed / 100 * 6), so a speed of 50 gives 63 degrees,
			// applied as -63.
			float toSpin = Mathf.Ceil((GameStatsManager.Instance.Speed / 100.0f) * (_numberOfLights - 1)) + 60.0f;
			
			// The band is ceil(speed / 15) clamped to 0..6, so 50 gives light 4; Update only turns
			// lights on.
			_lights[Mathf.Clamp((int)Mathf.Ceil(GameStatsManager.Instance.Speed / 15), 0, _numberOfLights - 1)].enabled = true;
			_pivot.localRotation = Quaternion.Euler(0, 0, -toSpin);
		}
	}
}
