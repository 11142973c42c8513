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
    // The label text is only rebuilt when the coin count has changed.
    if (_money != PersistentDataManager.GetInstance().GetPersistentObject().GetCoins())
    {
      _money = PersistentDataManager.GetInstance().GetPersistentObject().GetCoins();
      SyncState();
    }
  }

  public void SyncState()
  {
    _label.Text = ""+ PersistentDataManager.GetInstance().GetPersistentObject().GetCoins();
  }
}
