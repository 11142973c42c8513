using UnityEngine;

public class ShopButtonItemCreature : ShopButtonItem
{
  public ShopItemCreature _creature;

  public override void OnClick()
  {
    ShopManager.GetInstance().SetCurrent(this, _creature._setting);
    ShopItemPanel.GetInstance().SetItem(_creature._setting, transform.Find("MarkContainer/Mark"));
  }

  public override void SyncState()
  {
    // The old mark is cleared first so marks never pile up.
    RemoveMark();
    if (_creature.IsUnlocked())
    {
      MarkPurchased();
    }
    else if (_creature.IsOverpriced())
    {
      MarkOverpriced();
    }
  }
}
