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

  public float duration
  {
    get { return _duration; }
  }

  /// <summary>
  /// Used as a number, it is a counter of real seconds that starts at its length.
  /// </summary>
  public static implicit operator float(RealDuration d)
  {
    return d._duration;
  }

  public static RealDuration operator -(RealDuration d, float seconds)
  {
    d._duration -= seconds;
    return d;
  }
}
