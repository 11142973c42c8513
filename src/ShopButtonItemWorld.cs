using UnityEngine;

public class ShopButtonItemWorld : ShopButtonItem
{
  public ShopItemWorld _world;

  public override void OnClick()
  {
    ShopManager.GetInstance().SetCurrent(this, _world._setting);
    ShopItemPanel.GetInstance().SetItem(_world._setting, transform.Find("MarkContainer/Mark"));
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
