/*
 * A click marks this button's character on the parent's SelectionCharacter and passes it to the
 * SelectionManager, which loads it only if it is unlocked.
 */
using UnityEngine;

public class SelectionButtonItemCharacter : SelectionButtonItem
{
  public GameCharacter _character;

  protected override void Init()
  {
    base.Init();
  }

  public override void OnClick()
  {
    transform.parent.GetComponent<SelectionCharacter>().SetCurrentCharacter(_character);
    SelectionManager.Instance.SetCurrentCharacter(_character);
  }

}
