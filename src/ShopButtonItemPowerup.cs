/*
 * Shows the power-up's level in _level. Once the power-up is unlocked, each click levels it up and
 * refreshes the label. Before that, a click opens it in the shop panel as the current item.
 */
using UnityEngine;

public class ShopButtonItemPowerup : ShopButtonItem
{
  public ShopItemPowerup _powerup;
  public SpriteText _level;

  public override void SyncState()
  {
    _level.Text = _powerup.GetSetting().GetLevel();
  }

  public override void OnClick()
  {
    if (_powerup.IsUnlocked())
    {
      _powerup.LevelUp();
      SyncState();
    }
    else
    {
      ShopManager.Instance.SetCurrent(this, _powerup.GetSetting());
      ShopItemPanel.Instance.SetItem(_powerup.GetSetting(), transform.Find("MarkContainer/Mark"));
    }
  }
}
