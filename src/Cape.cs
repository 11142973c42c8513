/*
 * Shows a cape as a sequence of frame objects. Start hides every frame, and the Unfurl coroutine
 * then activates one frame at a time, each for _frameTime seconds, so the last frame stays shown
 * at the end.
 */
using UnityEngine;
using System.Collections;

public class Cape : MonoBehaviour
{
  private const float _frameTime = 0.07f;

  public Transform _attachPoint;
  public Transform[] _frames;

  private bool _visible = false;

  // Use this for initialization
  void Start()
  {
    for (int j = 0; j < _frames.Length; ++j)
    {
      _frames[j].gameObject.SetActive(false);
    }
  }

  void FixedUpdate()
  {

  }

  IEnumerator Unfurl()
  {
    _visible = true;
    for (int i = 0; i < _frames.Length; ++i)
    {
      for (int j = 0; j < _frames.Length; ++j)
      {
        _frames[j].gameObject.SetActive(j == i);
      }
      yield return new WaitForSeconds(_frameTime);
    }
  }
}
