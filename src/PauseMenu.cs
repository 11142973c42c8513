/*
 * Slides the pause menu along its local z axis, by -1 on show and +1 on hide, over half a second
 * of unscaled time. It moves at 1 / 0.5 = 2 units per second, so it still moves while the time
 * scale is 0.
 */
using UnityEngine;
using System.Collections;

public class PauseMenu : Singleton<PauseMenu> {
	private const float _offsetZ = 1;
	
	protected override void Init() {}
	
	public void Show() {
		StartCoroutine(Slide(-_offsetZ, new RealDuration(0.5f)));
	}
		
	public void Hide() {
		StartCoroutine(Slide(_offsetZ, new RealDuration(0.5f)));
	}
	
	private IEnumerator Slide(float distance, RealDuration time) {
		float velocity = distance / time.duration;
		
		while(time > 0) {
			transform.localPosition += new Vector3(0, 0, velocity * Time.unscaledDeltaTime);
			time -= Time.unscaledDeltaTime;
			
			yield return null;
		}
	}
}
