/*
 * Ground segment that freezes, returning to its pool, once IsBehind reports it 20 units behind the
 * game camera.
 */
using UnityEngine;

public class GroundController : RecyclableObjectController
{
  private void FixedUpdate()
  {
    if (transform.IsBehind(GameManager.Instance._camera.transform, 20.0f))
    {
      Freeze();
    }
  }
}
