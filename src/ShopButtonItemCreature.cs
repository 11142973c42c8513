/*
 * A click makes this creature the shop's current item and shows it in the panel, with the button's
 * Mark as the icon. SyncState shows a check when the creature is owned, a cross when IsOverpriced,
 * and otherwise no mark.
 */
using UnityEngine;

public class ShopButtonItemCreature : ShopButtonItem
{
  public ShopItemCreature _creature;

  public override void OnClick()
  {
    ShopManager.Instance.SetCurrent(this, _creature.GetSetting());
    ShopItemPanel.Instance.SetItem(_creature.GetSetting(), transform.Find("MarkContainer/Mark"));
  }

  public override void SyncState()
  {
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
