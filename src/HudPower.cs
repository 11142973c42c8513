/*
 * Swings a pivot about its Z axis after Show until Stop or Hide sets _done, and resets the bar's
 * texture offset on each Show. Stop passes the moment to PlaygroundManager.HitPower.
 */
using UnityEngine;
using System.Collections;

public class HudPower : MonoBehaviour {

    private float _current = 0;
    private bool _done = false;

    public Transform _pivot;
    public Renderer _barRenderer;
    private Material _barMaterial;

    private float _startTime = 0;

    private void Awake() {
        // Reading renderer.material gives this renderer its own material instance, so offset
        // changes here don't reach other objects that share the material.
        _barMaterial = _barRenderer.material;
    }

    public void Show() {
        _barMaterial.mainTextureOffset = new Vector2(0, 0);
        _done = false;
        _pivot.gameObject.active = true;
        StartCoroutine(Animate());
        _startTime = Time.time;
    }

    public void Hide() {
        _done = true;
        _pivot.gameObject.active = false;
        _pivot.transform.localRotation = Quaternion.identity;
    }

    public IEnumerator Animate() {
        // The lead-in turns the pivot to 0, 8, 16, 24, 32 and 40 degrees, one frame each.
        for (int i = 0; i <= 45; i += 8) {
            float newAngle = i;
            _pivot.localRotation = Quaternion.Euler(0, 0, newAngle);
            yield return 0;
        }

        for (float i = -1; _done == false; i += Time.deltaTime * 2) {
            // With i starting at -1 and rising 2 per second, 45·cos(πi) swings from -45 to +45 and
            // back once each second.
            float newAngle = 45 * Mathf.Cos(i * Mathf.PI);
            _pivot.localRotation = Quaternion.Euler(0, 0, newAngle);
            yield return 0;
        }
    }

    public void Stop() {
        _done = true;
        PlaygroundManager.Instance.HitPower();
    }
}
