/*
 * Slows game time and restores it. The one-argument Slowdown lasts until Resume. The two-argument
 * form also schedules a Resume after the given duration, which Update checks each frame.
 */
using UnityEngine;

internal class SlowdownManager : Singleton<SlowdownManager>
{
  private bool _mustSlowdown = false;
  private float _scheduledResume;

  public void Slowdown(float factor)
  {
    // This only applies when time is not already slowed. The physics step scales with the time
    // scale: for example, a factor of 0.5 gives 0.01 s steps.
    if (Time.timeScale >= 1.0f)
    {
      Time.timeScale = Mathf.Clamp01(factor);
      Time.fixedDeltaTime = Time.timeScale * 0.02f;
    }
  }

  public void Slowdown(float duration, float factor)
  {
    Slowdown(factor);
    _mustSlowdown = true;
    // The resume time is measured in fixed time, which itself runs slower while time is slowed.
    _scheduledResume = Time.fixedTime + duration;
  }

  public void Resume()
  {
    Time.timeScale = 1.0f;
    Time.fixedDeltaTime = 0.02f;
    _mustSlowdown = false;
  }

  public void Update()
  {
    if (_mustSlowdown)
    {
      if (Time.fixedTime > _scheduledResume)
      {
        Resume();
      }
    }
  }
}
