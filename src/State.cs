/*
 * Base component for one state of a StateMachine. Subclasses override OnEnter, OnExecute and
 * OnExit, and ChangeState<T> forwards a switch request to _stateMachine.
 */
using UnityEngine;

[AddComponentMenu("Scripts/StateMachine/State")]
public class State : MonoBehaviour
{
  private StateMachine _stateMachine;

  public virtual void OnEnter()
  {
  }

  public virtual void OnExecute()
  {
  }

  public virtual void OnExit()
  {
  }

  protected void ChangeState<T>() where T : State
  {
    _stateMachine.ChangeState<T>();
  }

  public virtual void Maybe()
  {
  }

  public void Go()
  {
  }
}
