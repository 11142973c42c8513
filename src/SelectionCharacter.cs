/*
 * Each frame, moves the _selection marker onto the first button whose character equals the current
 * one. If no button matches, the marker stays put. Every entry must be a
 * SelectionButtonItemCharacter, or the cast throws.
 */
using UnityEngine;

public class SelectionCharacter : MonoBehaviour
{
  public SelectionButtonItem[] _characterButtons;

  public Transform _selection;

  private GameCharacter _currentCharacter;

  public void SetCurrentCharacter(GameCharacter character)
  {
    _currentCharacter = character;
  }

  public void Update()
  {
    for (int i = 0; i < _characterButtons.Length; i++)
    {
      if (_currentCharacter == ((SelectionButtonItemCharacter)_characterButtons[i])._character)
      {
        _selection.position = _characterButtons[i].transform.position;
        break;
      }
    }

  }
}
