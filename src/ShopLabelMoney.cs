/*
 * Shows the saved money in its Label child. The text is rewritten only on physics steps where the
 * amount differs from the last value seen.
 */
using UnityEngine;

public class ShopLabelMoney : Widget
{
  private int _money;
  private SpriteText _label;

  protected override void Init()
  {
    base.Init();
    _label = transform.Find("Label").GetComponent<SpriteText>();
  }

  public void FixedUpdate()
  {
    if (_money != PersistenceManager.Instance.Money)
    {
      _money = PersistenceManager.Instance.Money;
      SyncState();
    }
  }

  public void SyncState()
  {
    _label.Text = ""+ PersistenceManager.Instance.Money;
  }
}
