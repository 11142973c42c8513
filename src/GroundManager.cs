/*
 * Spawns pooled ground segments as the level scrolls, and answers ground-height queries by
 * raycasting.
 */
using UnityEngine;

public partial class GroundManager : RecyclableObjectManager
{
  private float _nextSpawnOffset;

  private void FixedUpdate()
  {
    // The countdown drops by the level's delta each physics step. Below zero, a segment spawns and
    // 30 is added while the overshoot is kept, so spacing stays 30. For example, -0.4 becomes
    // 29.6.
    _nextSpawnOffset -= LevelManager.GetDelta;

    if (_nextSpawnOffset < 0.0f)
    {
      GameObject go = PoolInstantiate();
      go.transform.position = new Vector3(transform.position.x, 0.0f, transform.position.z);

      _nextSpawnOffset = 30.0f + _nextSpawnOffset;
    }
  }

  /// <summary>
  /// The top of the terrain under the position, or 0 where there is none.
  /// </summary>
  public static float GetGroundHeightUnderPosition(Vector3 position)
  {
    RaycastHit hit;
    // The ray starts at height 1000 and points straight down. It only hits what the bit mask built
    // from WorldMaterialInfo.Simple allows.
    if (Physics.Raycast(new Vector3(position.x, 1000.0f, position.z), -Vector3.up, out hit, Mathf.Infinity, UnityExtended.BitMaskFromStringArray(WorldMaterialInfo.Simple)))
    {
      return hit.point.y;
    }
    return 0.0f;
  }
}
