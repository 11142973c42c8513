/*
 * Spawns pooled props on the ground under this manager with randomly varied gaps.
 */
using UnityEngine;

public class PropsManager : RecyclableObjectManager
{
  public float _minDistance;
  public float _randomOffset;

  private float _nextSpawnOffset;

  private void FixedUpdate()
  {
    _nextSpawnOffset -= LevelManager.GetDelta;

    if (_nextSpawnOffset < 0.0f)
    {
      GameObject go = PoolInstantiate();
      go.transform.position = new Vector3(transform.position.x, GroundManager.GetGroundHeightUnderPosition(transform.position) + 0.0f, transform.position.z);

      // The next gap is _minDistance plus a random shift within ±_randomOffset, minus the
      // overshoot. For example, values of 10 and 2 give gaps from 8 to 12.
      _nextSpawnOffset = _minDistance + Random.Range(-_randomOffset, +_randomOffset) + _nextSpawnOffset;
    }
  }
}
