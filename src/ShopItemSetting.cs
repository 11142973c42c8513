using UnityEngine;

public abstract partial class ShopItemSetting
{
  private string _englishName;
  private string _frenchName;
  private string _englishDescription;
  private string _frenchDescription;
  private int _cost;

  public abstract string GetKey();

  public ShopItemSetting(string englishName, string frenchName, string englishDescription, string frenchDescription, int cost)
  {
    _englishName = englishName;
    _frenchName = frenchName;
    _englishDescription = englishDescription;
    _frenchDescription = frenchDescription;
    _cost = cost;
  }

  public void Unlock()
  {
    // The unlock is persisted by key; the caller has to Save afterwards.
    PersistentDataManager.GetInstance().GetPersistentObject().Unlock(GetKey());
  }
}
