/*
 * Each frame, moves the _selection marker onto the first button whose creature equals the current
 * one. If no button matches, the marker stays where it was. Every entry must be a
 * SelectionButtonItemCreature, or the cast throws.
 */
using UnityEngine;

public class SelectionCreature : MonoBehaviour
{
  public SelectionButtonItem[] _creatureButtons;

  public Transform _selection;

  private ShopItemCreature _currentCreature;

  public void Start()
  {

  }

  public void SetCurrentCreature(ShopItemCreature creature)
  {
    _currentCreature = creature;
  }

  public void Update()
  {
    for (int i = 0; i < _creatureButtons.Length; i++)
    {
      if (_currentCreature == ((SelectionButtonItemCreature)_creatureButtons[i])._creature)
      {
        _selection.position = _creatureButtons[i].transform.position;
        break;
      }
    }

  }
}
