/*
 * Swings a pivot about its X axis after Show until Stop or Hide sets _done; Stop also hands the
 * moment to PlaygroundManager.HitPower.
 */
using UnityEngine;
using System.Collections;

public class HudAngle : MonoBehaviour {

    private float _current = 0;
    private bool _done = false;
    public Transform _pivot;

    private float _startTime = 0;

    public void Show() {
        _done = false;
        this.gameObject.active = true;
        StartCoroutine(Animate());
        _startTime = Time.time;
    }

    public void Hide() {
        _done = true;
        this.gameObject.active = false;
        this.transform.localRotation = Quaternion.identity;
    }

    public IEnumerator Animate() {
        // The lead-in steps through 0, 8, 16, 24, 32 and 40 degrees, one frame each.
        for (int i = 0; i <= 45; i+= 8) {
            _pivot.localRotation = Quaternion.Euler(i, 0, 0);
            yield return 0;
        }

        for (float i = -1; _done == false; i += Time.deltaTime * 2) {
            // The angle is 45·cos(πi) with i rising by 2 each second, so from i = -1 the pivot
            // goes from -45 to +45 and back once a second.
            float newAngle = 45 * Mathf.Cos(i * Mathf.PI);
            _pivot.localRotation = Quaternion.Euler(newAngle, 0, 0);
            yield return 0;
        }
    }

    public void Stop() {
        _done = true;
        PlaygroundManager.Instance.HitPower();
    }
}
