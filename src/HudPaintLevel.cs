/*
 * Drives a HUD bar under "VisualPivot" together with the clock child. Show resets the bar and
 * shrinks it in two timed stages. BlinkRed hides the bar and flashes it red for several pulses
 * before showing it again. FreezeTime pauses game time for a given number of seconds. _blinking
 * lets the Show at the end of a blink keep the faded color and skip the shrink animation.
 */
using UnityEngine;
using System.Collections;

public class HudPaintLevel : Singleton<HudPaintLevel> {

    private float _current = 0;
    private bool _done = false;

    private Transform _pivot;
    private Transform _visual;
    private Material _visualMaterial;

    private HudClock _clock;
    
    private bool _blinking = false;

    /// <summary>
    /// These child paths must exist: Find returns null for a missing one, and the next access then
    /// throws.
    /// </summary>
    override protected void Init() {
        _pivot = this.transform.Find("VisualPivot");
        _visual = this.transform.Find("VisualPivot/Visual");
        _visualMaterial = _visual.renderer.material;
        _clock = this.transform.Find("Clock/HUD_clock_01").GetComponent<HudClock>();
    }

    public void Show() {
        if (_blinking == false) {
            _visual.localScale = new Vector3(0.1f, 0.05f, 1f);
            _visualMaterial.color = Color.white;
        }
        _done = false;
        _visual.active = true;
        _pivot.gameObject.active = true;
        _clock.gameObject.active = true;
        if (_blinking == false) {
            StartCoroutine("Animate");
        } else {
            _blinking = false;
        }
    }

    public void Hide() {
        _done = true;
        _visual.active = false;
        _clock.gameObject.active = false;
        _pivot.transform.localRotation = Quaternion.identity;
        _clock.transform.localRotation = Quaternion.identity;
        StopAllCoroutines();
    }

    public IEnumerator Animate() {
        // Counting down from 0.7, the length 1.5·sin(tπ/3) goes from about 1.0 to 0.
        for (Duration time = new Duration(0.7f); _done == false && time >= 0; time -= Time.deltaTime) {
            float newLength = 1.5f * Mathf.Sin(time * Mathf.PI / 3);
            
            _visual.localScale = new Vector3(newLength, 0.05f, 1);
            if (time <= 0.5f) {
                // Below 0.5 the color fades from white (2t = 1) toward transparent red as t nears
                // 0.
                _visualMaterial.color = new Color(1f, 2 * time, 2 * time, 2 * time);
            }
            
            yield return 0;
        }
        // The second stage jumps back to 1.5·sin(0.1π) ≈ 0.46 and shrinks to 0 again over 0.3 s.
        for (Duration time = new Duration(0.3f); _done == false && time >= 0; time -= Time.deltaTime) {
            float newLength = 1.5f * Mathf.Sin(time * Mathf.PI / 3);
            
            _visual.localScale = new Vector3(newLength, 0.05f, 1);
            
            yield return 0;
        }
        
    }

    public void BlinkGray() {
        _visualMaterial.color = Color.white;
    }

    public void BlinkRed() {
        _blinking = true;
        // Hide clears the visual and ends any running animation before the blink starts.
        Hide();
        StopAllCoroutines();
        StartCoroutine("LoopAroundTheClock", 2);
    }

    public IEnumerator LoopAroundTheClock(float time) {
        // This runs five pulses per unit of time. With 2 that is ten pulses, alternating 0.2 s and
        // 0.6 s (4 s in all), each fading the red alpha from 1 to 0.
        for (int i = 0; i < time * 5; ++i) {
            float blinkTime = i % 2 == 0 ? 0.2f : 0.6f;
            for (Duration duration = new Duration(blinkTime); duration > 0; duration -= Time.deltaTime) {
                _visualMaterial.color = new Color(1f, 0, 0, duration / blinkTime);
                yield return 0;
            }
        }
        // _blinking is still true here, so Show keeps the faded color, doesn't restart Animate and
        // clears the flag.
        Show();
    }

    public void FreezeTime(float time) {
        StartCoroutine(Stop(time));
    }

    public IEnumerator Stop(float time) {
        // The first frame is skipped before freezing, and the previous timeScale is kept so it can
        // be restored rather than forced to 1.
        yield return 0;
        float oldTimeScale = Time.timeScale;
        CrosshairManager.Instance.HoveringTime();
        Time.timeScale = 0;
        // With timeScale at 0, deltaTime is 0, so the countdown uses unscaled time. The check
        // comes after each yield, so the crosshair and ink are restored in the frame the time runs
        // out.
        for (Duration duration = new Duration(time); ; duration -= Time.unscaledDeltaTime) {
            yield return 0;
            if (duration <= 0) {
                Time.timeScale = oldTimeScale;
                CrosshairManager.Instance.StoppedHoveringTime();
                LineDrawingManager.Instance.RegularInk();
                yield break;
            }
        }
    }
}
