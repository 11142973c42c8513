/*
 * Runs one State component at a time on the same object. It is driven by outside calls to
 * FixedUpdateSM: a requested state takes over on the next call, the old state is exited and
 * disabled, the new one is enabled and entered, and then the current state executes.
 */
using UnityEngine;

[AddComponentMenu("Scripts/StateMachine/StateMachine")]
public class StateMachine : MonoBehaviour
{
  private State _lastState;
  private State _currentState;
  private State _nextState;

  private float _updateTime;
  private float _deltaTime;
  private float _timeStartState;
  private float _timeBackup;

  private bool _paused = false;

  public void Pause()
  {
    _paused = true;
  }

  public void Resume()
  {
    _paused = false;
  }

  public void ChangeState<T>() where T : State
  {
    // Looks up a component of type T on this object. The switch waits until the next
    // FixedUpdateSM.
    _nextState = gameObject.GetComponent<T>();
  }

  public void ChangeState(State state)
  {
    _nextState = state;
  }

  public void FixedUpdateSM()
  {
    // While paused nothing runs, and a pending state keeps waiting.
    if (_paused == true)
      return;

    // The transition happens before execution, so OnExecute never runs on a state whose OnEnter
    // has not run yet.
    if (_nextState != null)
    {
      if (_currentState != null)
      {
        _currentState.OnExit();
        _currentState.enabled = false;
      }
      _lastState = _currentState;
      _currentState = _nextState;
      _nextState = null;

      _updateTime = 0.0f;
      // _deltaTime is captured once, when a state is entered. _updateTime then grows by that step
      // on each call: for example, a 0.02 step over 50 calls gives 1.0.
      _deltaTime = Time.deltaTime;
      _timeStartState = Time.fixedTime;

      _currentState.enabled = true;
      _currentState.OnEnter();
    }
    _timeBackup = Time.fixedTime;
    _updateTime += _deltaTime;
    _currentState.OnExecute();
  }
}
