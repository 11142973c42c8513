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

    public void StartGame() {
        if (_started == true) { return; }
        _started = true;
        _startingX = PlaygroundManager.Instance._serverPower == 0 ? 
                this.transform.Find("TriggerForceImpact").transform.position.x :
                this.transform.Find("KickerPlatform").transform.position.x;
        PebbleBunchManager.StartGame();
        CrosshairManager.Instance.StopHoveringPosition();
    }

    private void FixedUpdate() {
    }

    IEnumerator computeScore() {
        if (_finished == true) { yield break; }
        _finished = true;

        float totalX = this.transform.Find("Victim").transform.position.x - _startingX;
        yield return StartCoroutine(GameManager.Instance.EndGame(true, totalX));
    }
}
