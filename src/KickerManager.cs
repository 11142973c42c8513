/*
 * Tracks one kick. StartGame records where distance is measured from, FixedUpdate reports the
 * victim's distance, height and speed each physics step, and computeScore ends the game with the
 * total distance once the victim stops.
 */
using UnityEngine;
using System.Collections;

public class KickerManager : Singleton<KickerManager> {

    private CreatureController _kicker;
    private VictimController _victim;
    public PhysicMaterial _physicMaterialNormal;
    public PhysicMaterial _physicMaterialButtered;
    public PhysicMaterial _physicMaterialMushroomed;
    public PebbleBunchManager PebbleBunchManager;

    private float _startingX;
    private float _lastX;
    private bool _started = false;
    private bool _finished = false;
    private bool _groundHit = false;
    private bool _moved = false;

    public void StartGame() {
        // Later calls do nothing, so the start position is fixed for the rest of the run.
        if (_started == true) { return; }
        _started = true;
        // Distance is measured from the TriggerForceImpact child when the server power is 0, and
        // from KickerPlatform otherwise.
        _startingX = PlaygroundManager.Instance._serverPower == 0 ? 
                this.transform.Find("TriggerForceImpact").transform.position.x :
                this.transform.Find("KickerPlatform").transform.position.x;
        _lastX = this.transform.Find("Victim").transform.position.x;
        PebbleBunchManager.StartGame();
        CrosshairManager.Instance.StopHoveringPosition();
    }

    /// <summary>
    /// Follows the victim after the start: the run's stats, then the score once it has moved and
    /// come to rest.
    /// </summary>
    private void FixedUpdate() {
        if (_started == false || _finished == true) { return; }
        Vector3 p = this.transform.Find("Victim").transform.position;
        GameStatsManager.Instance.SetDistance(p.x - _startingX);
        GameStatsManager.Instance.SetHeight(p.y);
        // Speed is the x change over one physics step; a move of 0.2 in a 0.02 s step reports 10
        // units per second.
        GameStatsManager.Instance.SetSpeed((p.x - _lastX) / Time.fixedDeltaTime);
        // The victim counts as at rest only when x is exactly unchanged between two steps, and
        // only after it has moved at least once.
        if (p.x != _lastX) {
            _moved = true;
        } else if (_moved) {
            StartCoroutine(computeScore());
        }
        _lastX = p.x;
    }

    IEnumerator computeScore() {
        // The coroutine runs up to its first yield when started, so _finished is set at once and
        // FixedUpdate starts no second scoring pass.
        if (_finished == true) { yield break; }
        _finished = true;

        float totalX = this.transform.Find("Victim").transform.position.x - _startingX;
        yield return StartCoroutine(GameManager.Instance.EndGame(true, totalX));
    }
}
