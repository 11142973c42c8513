/*
 * Spawns a pooled power-up every 30 units of scrolling, 3 units above the ground under this
 * manager. The overshoot of the countdown carries into the next gap.
 */
using UnityEngine;

public class PowerupManager : RecyclableObjectManager
{
  private float _nextSpawnOffset;

  private void FixedUpdate()
  {
    _nextSpawnOffset -= LevelManager.GetDelta;

    if (_nextSpawnOffset < 0.0f)
    {
      GameObject go = PoolInstantiate();
      go.transform.position = new Vector3(transform.position.x, GroundManager.GetGroundHeightUnderPosition(transform.position) + 3.0f, transform.position.z);

      _nextSpawnOffset = 30.0f + _nextSpawnOffset;
    }
  }
}
