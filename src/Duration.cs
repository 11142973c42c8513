using UnityEngine;

internal partial class Duration
{
  private float _duration;
  private float _timeStart;
  private float _timeEnd;

  public Duration(float duration)
  {
    _duration = duration;
    // Uses scaled game time, so the duration stretches while time is slowed.
    _timeStart = Time.time;
    _timeEnd = _timeStart + _duration;
  }
}
