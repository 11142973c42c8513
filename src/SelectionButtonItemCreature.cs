/*
 * A click marks this button's creature on the parent's SelectionCreature and passes it to the
 * SelectionManager, which also stores it as the saved creature.
 */
using UnityEngine;

public class SelectionButtonItemCreature : SelectionButtonItem
{
  public ShopItemCreature _creature;

  protected override void Init()
  {
    base.Init();
  }

  public override void OnClick()
  {
    transform.parent.GetComponent<SelectionCreature>().SetCurrentCreature(_creature);
    SelectionManager.Instance.SetCurrentCreature(_creature);
  }

}
