using UnityEngine;

public class PebbleBunchManager : RecyclableObjectManager
{
  private float _nextSpawnOffset;

  /// <summary>
  /// The bunches spawn once the kick starts; the manager waits disabled until then.
  /// </summary>
  public void StartGame()
  {
    enabled = true;
  }

  private void FixedUpdate()
  {
    _nextSpawnOffset -= LevelManager.GetDelta;

    if (_nextSpawnOffset < 0.0f)
    {
      GameObject go = PoolInstantiate();
      // The bunch sits on the ground surface under the spawner and not at a fixed height.
      go.transform.position = new Vector3(transform.position.x, GroundManager.GetGroundHeightUnderPosition(transform.position) + 0.0f, transform.position.z);

      // The overshoot is carried into the next 30-unit gap, so spacing does not drift with frame
      // rate.
      _nextSpawnOffset = 30.0f + _nextSpawnOffset;
    }
  }
}
