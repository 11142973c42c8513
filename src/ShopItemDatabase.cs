using UnityEngine;

public partial class ShopItemDatabase : Singleton<ShopItemDatabase>
{
  protected override void Init()
  {
    base.Init();
  }
}
