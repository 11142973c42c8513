/*
 * Each frame, moves the _selection marker onto the first button whose world equals the current
 * one. If no button matches, the marker stays put. Every entry must be a SelectionButtonItemWorld,
 * or the cast throws.
 */
using UnityEngine;

public class SelectionWorld : MonoBehaviour
{
  public SelectionButtonItem[] _worldButtons;

  public Transform _selection;

  private ShopItemWorld _currentWorld;

  public void Start()
  {

  }

  public void SetCurrentWorld(ShopItemWorld world)
  {
    _currentWorld = world;
  }

  public void Update()
  {
    for (int i = 0; i < _worldButtons.Length; i++)
    {
      if (_currentWorld == ((SelectionButtonItemWorld)_worldButtons[i])._world)
      {
        _selection.position = _worldButtons[i].transform.position;
        break;
      }
    }

  }
}
