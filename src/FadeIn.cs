/*
 * Fades an object's material in. Start sets its alpha to 0, and Fade runs a coroutine that
 * activates the object and raises alpha from 0 to 1 over the given seconds, following
 * Duration.Lerp.
 */
using UnityEngine;
using System.Collections;

public class FadeIn : MonoBehaviour
{
  // Use this for initialization
  void Start()
  {
    Color c = renderer.material.color;
    c.a = 0.0f;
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
      c.a = d.Lerp();
      renderer.material.color = c;

      yield return null;
    }
  }
}
