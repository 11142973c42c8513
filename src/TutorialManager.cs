/*
 * Pages through tutorial pages laid out 30 units apart along z. MoveNext and MovePrevious step an
 * index that stays between 0 and the child count minus 1. Update places this object at z = −30 ×
 * index, so page 2 sits at −60.
 */
using UnityEngine;

public class TutorialManager : Singleton<TutorialManager>
{
  private const float _offsetPerPage = 30.0f;

  private int _tutorialPageIndex;
  private int _numberOfTutorialPages;

  public void MoveNext()
  {
    if (_tutorialPageIndex < _numberOfTutorialPages - 1)
    {
      ++_tutorialPageIndex;
    }
  }

  public void MovePrevious()
  {
    if (_tutorialPageIndex > 0)
    {
      --_tutorialPageIndex;
    }
  }

  protected override void Init()
  {
    base.Init();

    _tutorialPageIndex = 0;
    _numberOfTutorialPages = transform.childCount;
  }

  public void Update()
  {
    float z = -_offsetPerPage * _tutorialPageIndex;
    transform.position = new Vector3(0.0f, 0.0f, z);
  }
}
