/*
 * Singleton that drives a fade overlay held in child 0. Both methods record _fadedOut, activate
 * child 0, deactivate child 1, and start that child's FadeIn or FadeOut component for the given
 * duration.
 */
using UnityEngine;

public class FadeInManager : Singleton<FadeInManager>
{
  private bool _fadedOut = false;

  protected override void Init()
  {
    base.Init();
  }

  public void FadeIn(float duration)
  {
    _fadedOut = false;
    transform.GetChild(0).gameObject.SetActive(true);
    transform.GetChild(1).gameObject.SetActive(false);
    transform.GetChild(0).GetComponent<FadeIn>().Fade(duration);
  }

  public void FadeOut(float duration)
  {
    _fadedOut = true;
    transform.GetChild(1).gameObject.SetActive(false);
    transform.GetChild(0).gameObject.SetActive(true);
    transform.GetChild(0).GetComponent<FadeOut>().Fade(duration);
  }
}
