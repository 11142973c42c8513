/*
 * Holds the shop button and item picked last, and buys that item. BuyItem pays only when the
 * balance covers the cost. It then unlocks the item, refreshes that button's mark, checks the shop
 * achievement and saves.
 */
using UnityEngine;

public class ShopManager : Singleton<ShopManager>
{
  public Transform _greenCheckMark;
  public Transform _redCross;

  private ShopButtonItem _currentButton;
  private ShopItemSetting _currentItem;

  protected override void Init()
  {
    base.Init();
  }

  public void SetCurrent(ShopButtonItem button, ShopItemSetting item)
  {
    _currentButton = button;
    _currentItem = item;
  }

  public void BuyItem()
  {
    int money = PersistenceManager.Instance.Money;

    // When money is short nothing happens, with no message. SetCurrent must have been called
    // before this.
    if (money >= _currentItem.GetCost())
    {
      PersistenceManager.Instance.Money -= _currentItem.GetCost();
      _currentItem.Unlock();
      _currentButton.SyncState();

      CheckAchievements();

      PersistenceManager.Instance.Save();
    }
  }

  private void CheckAchievements()
  {
    AchievementManager.Instance.MaybeAchieveShopKeeper();
  }
}
