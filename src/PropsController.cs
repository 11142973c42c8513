/*
 * Pooled prop that freezes, which returns it to its pool, once it is 20 units behind the camera.
 */
using UnityEngine;

public class PropsController : RecyclableObjectController
{
  private void FixedUpdate()
  {
    if (transform.IsBehind(GameManager.Instance._camera.transform, 20.0f))
    {
      Freeze();
    }
  }
}
