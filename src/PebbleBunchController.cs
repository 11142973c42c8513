/*
 * Pebble bunch for the recycling pool with spawn weight 3. It freezes once it is 20 units behind
 * the camera.
 */
using UnityEngine;

public class PebbleBunchController : RecyclableObjectController
{
  protected override void Reset()
  {
    base.Reset();
    _frequency = 3;
  }

  private void FixedUpdate()
  {
    if (transform.IsBehind(GameManager.Instance._camera.transform, 20.0f))
    {
      Freeze();
    }
  }
}
