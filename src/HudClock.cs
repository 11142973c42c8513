/*
 * Runs a HUD clock face. RockAroundTheClock starts the game and a coroutine that turns the face
 * and shows a pie slice each time another 60 degrees has passed. Hide stops the run, fades out the
 * sound and shrinks the face before resetting it. _running and _reset gate these calls, so a new
 * run can't start until the Fade coroutine has finished and cleared the slices.
 */
using UnityEngine;
using System.Collections;

public class HudClock : MonoBehaviour {
    private static readonly float PIE_ANGLE = 360/6;
    public Transform BigArrow;
    public Transform SmallArrow;
    public Transform[] Pies;
    public AudioSource _sound;

    /// <summary>
    /// This is -9 degrees of Z rotation per unit of time, so one 60-degree slice (PIE_ANGLE,
    /// integer 360/6) passes every 6⅔ units.
    /// </summary>
    private float _scale = 180f / -20f;
    private int _pieIdx = 0;
    private bool _running = false;
    private bool _reset = false;

    public void RockAroundTheClock(float time) {
        PlaygroundManager.Instance.NewAngle();
        // NewAngle is called on every request, even when a run is going or the fade after Hide
        // hasn't ended.
        if (_reset == true || _running == true) { return; }

        StopAllCoroutines();
        GameManager.Instance.StartGame();
        _running = true;
        StartCoroutine(LoopAroundTheClock(time));  
    }
    
    public IEnumerator LoopAroundTheClock(float last) {
        if (_sound.gameObject.active == false) { _sound.gameObject.active = true; _sound.audio.Play(); };

        for (Duration time = new Duration(last); ; time += Time.deltaTime) {
            this.gameObject.transform.localRotation = Quaternion.Euler(0, 0, _scale * time);
            
            // At time 7 the face is at -63°, and (int)(-63/60) = -1 meets -(0+1), so
            // CompletePie(60+63 = 123) shows Pies[1] turned to 60-123 = -63°. CompletePie
            // increments before it indexes, so it never shows Pies[0].
            if ((int)(_scale * time / PIE_ANGLE) <= -(_pieIdx + 1)) {
                CompletePie(((_pieIdx+1)*PIE_ANGLE)-_scale*time);
                // The loop has no other exit: it ends here, when a slice completes at time 180 or
                // later, or through StopAllCoroutines in Hide.
                if (time >= 180) {
                    yield break;
                }
            }
            
            yield return 0; 
        }
    }

    private void CompletePie(float angle) {
        _pieIdx += 1;
        Pies[_pieIdx].gameObject.active = true;
        Pies[_pieIdx].transform.localRotation = Quaternion.Euler(0, 0, PIE_ANGLE-angle);
    }

    private void CleanPie() {
        _pieIdx = 0;
        foreach (Transform pie in Pies) {
            pie.gameObject.active = false;
        }
    }
    
    public void Hide() {
        if (_reset == true) { return; }
        
        StopAllCoroutines();
        _reset = true;
        _running = false;
        if (_sound.gameObject.active == true) {
            float fadeTime = PlaygroundManager.Instance._serverAngle;
            // The sound fades over PlaygroundManager's _serverAngle seconds, or 0.01 when that
            // value is zero or negative.
            _sound.SendMessage("FadeOut", fadeTime > 0 ? fadeTime : 0.01f);
        }
        StopCoroutine("Fade");
        StartCoroutine(Fade(0.5f));
    }

    private void Start() {
    }

    public IEnumerator Fade(float time) {
        for (Duration duration = new Duration(time); duration.Active(); duration += Time.deltaTime) {
            this.gameObject.transform.localRotation = Quaternion.Euler(0, 0, duration);
            // The X and Z scale is 1.15 when duration/time is 0 and eases down to 0.5 when the
            // ratio reaches 1.
            float newLength = 1.15f - (0.65f * Mathf.Sin(duration / time * Mathf.PI / 2));
            this.gameObject.transform.localScale = new Vector3(newLength, 1, newLength);
            yield return 0;
        }
        this.gameObject.transform.localRotation = Quaternion.identity;
        this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        this.gameObject.active = false;
        _reset = false;
        CleanPie();
    }
}
