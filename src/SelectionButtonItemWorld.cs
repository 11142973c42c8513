/*
 * A click marks this button's world on the parent's SelectionWorld and passes it to the
 * SelectionManager, which also stores it as the saved world.
 */
using UnityEngine;

public class SelectionButtonItemWorld : SelectionButtonItem
{
  public ShopItemWorld _world;

  protected override void Init()
  {
    base.Init();
  }

  public override void OnClick()
  {
    transform.parent.GetComponent<SelectionWorld>().SetCurrentWorld(_world);
    SelectionManager.Instance.SetCurrentWorld(_world);
  }

}
