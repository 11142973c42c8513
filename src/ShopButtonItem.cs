/*
 * Base shop button. It keeps its MarkContainer child upright and swaps the mark shown in it: a
 * green check for bought items, or a red cross for items priced too high.
 */
using UnityEngine;

public class ShopButtonItem : Button
{
  protected Transform _mark;

  protected override void Init()
  {
    base.Init();
    _mark = transform.Find("MarkContainer");
    // SyncState runs at Init, so the mark matches the saved state as soon as the button appears.
    SyncState();
  }

  public virtual void SyncState()
  {
  }

  public void LateUpdate()
  {
    // The world rotation is reset each frame, so the mark does not turn with the button.
    _mark.rotation = Quaternion.identity;
  }

  protected void MarkPurchased()
  {
    Transform t = Instantiate(ShopManager.Instance._greenCheckMark) as Transform;
    t.position = _mark.position;
    t.rotation = _mark.rotation;

    t.parent = _mark;
  }

  protected void MarkOverpriced()
  {
    Transform t = Instantiate(ShopManager.Instance._redCross) as Transform;
    t.position = _mark.position;
    t.rotation = _mark.rotation;

    t.parent = _mark;
  }

  protected void RemoveMark()
  {
    foreach (Transform t in _mark)
    {
      // Every child except the one named Mark is destroyed, which clears any check or cross added
      // before.
      if (t.name != "Mark") Destroy(t.gameObject);
    }
  }
}
