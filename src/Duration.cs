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

  public bool Active()
  {
    return Time.time < _timeEnd;
  }

  /// <summary>
  /// Goes from 0 at the start to 1 at the end.
  /// </summary>
  public float Lerp()
  {
    return Mathf.Clamp01((Time.time - _timeStart) / _duration);
  }

  /// <summary>
  /// Seconds since the start.
  /// </summary>
  public float Current()
  {
    return Time.time - _timeStart;
  }

  /// <summary>
  /// Used as a number, a duration is a counter that starts at its length and that callers step
  /// with + and -.
  /// </summary>
  public static implicit operator float(Duration d)
  {
    return d._duration;
  }

  public static Duration operator +(Duration d, float seconds)
  {
    d._duration += seconds;
    return d;
  }

  public static Duration operator -(Duration d, float seconds)
  {
    d._duration -= seconds;
    return d;
  }
}
