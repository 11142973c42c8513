/*
 * Base selection button. SyncState does nothing unless a subclass overrides it.
 */
using UnityEngine;

public class SelectionButtonItem : Button
{
  public virtual void SyncState()
  {
  }
}
