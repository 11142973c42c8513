/*
 * Pooled power-up with spawn weight 4. Touching any collider that carries a CreatureController
 * grants _shopItemPowerup through LevelManager and freezes the pickup. It also freezes once 20
 * units behind the camera.
 */
using UnityEngine;

public class PowerupController : RecyclableObjectController
{
  public ShopItemPowerup _shopItemPowerup;

  public void OnTriggerEnter(Collider other)
  {
    CreatureController creatureController = other.gameObject.GetComponent<CreatureController>();

    if (creatureController != null)
    {
      LevelManager.TakePowerup(_shopItemPowerup);
      Freeze();
    }
  }

  protected override void Reset()
  {
    base.Reset();
    _frequency = 4;
  }

  private void FixedUpdate()
  {
    if (transform.IsBehind(GameManager.Instance._camera.transform, 20.0f))
    {
      Freeze();
    }
  }
}
