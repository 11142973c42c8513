/*
 * A click makes this world the shop's current item and shows it in the panel. SyncState shows a
 * check when the world is owned, a cross when IsOverpriced, and otherwise no mark.
 */
using UnityEngine;

public class ShopButtonItemWorld : ShopButtonItem
{
  public ShopItemWorld _world;

  public override void OnClick()
  {
    ShopManager.Instance.SetCurrent(this, _world.GetSetting());
    ShopItemPanel.Instance.SetItem(_world.GetSetting(), transform.Find("MarkContainer/Mark"));
  }

  public override void SyncState()
  {
    RemoveMark();
    if (_world.IsUnlocked())
    {
      MarkPurchased();
    }
    else if (_world.IsOverpriced())
    {
      MarkOverpriced();
    }
  }
}
