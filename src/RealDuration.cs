using UnityEngine;

internal class RealDuration
{
  private float _duration;
  private float _timeStart;
  private float _timeEnd;

  public RealDuration(float duration)
  {
    _duration = duration;
    // Uses real time, which timeScale does not affect.
    _timeStart = Time.realtimeSinceStartup;
    _timeEnd = _timeStart + _duration;
  }
}
