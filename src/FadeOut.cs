/*
 * Fades an object's material out. Start sets its alpha to 1, and Fade runs a coroutine that
 * activates the object and lowers alpha from 1 to 0 over the given seconds, as 1 minus
 * Duration.Lerp.
 */
using UnityEngine;
using System.Collections;

public class FadeOut : MonoBehaviour
{
  // Use this for initialization
  void Start()
  {
    Color c = renderer.material.color;
    c.a = 1.0f;
    renderer.material.color = c;
  }

  public void Fade(float duration)
  {
    StartCoroutine(_Fade(duration));
  }

  IEnumerator _Fade(float duration)
  {
    Duration d = new Duration(duration);
    gameObject.SetActive(true);
    while (d.Active())
    {
      Color c = renderer.material.color;
      c.a = 1.0f - d.Lerp();
      renderer.material.color = c;

      yield return null;
    }
  }
}
