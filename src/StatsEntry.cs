/*
 * A stat row that shows a label and a counter and animates the counter to a target. The count
 * coroutine spins the counter while raising the shown value each frame. It then shows the exact
 * target, keeps spinning until the counter is nearly upright, and switches to a brighter red.
 */
using UnityEngine;
using System.Collections;

public class StatsEntry : Widget
{
  private SpriteText _label;
  private SpriteText _counter;
  private int _counterValue = 0;

  // Use this for initialization
  void Awake()
  {
    _label = transform.Find("Label").GetComponent<SpriteText>();
    _counter = transform.Find("Counter").GetComponent<SpriteText>();
    _counter.Color = new Color(0.8f, 0.0f, 0.0f);
    _counter.Invalidate();
  }

  public override void Show()
  {
    base.Show();
    _label.Hide(false);
    _counter.Hide(false);
  }

  public override void Hide()
  {
    base.Hide();
    _label.Hide(true);
    _counter.Hide(true);
  }

  public void AnimateTo(int count, float duration)
  {
    StartCoroutine(Count(count, duration, 8.0f));
  }

  private IEnumerator Count(int count, float duration, float angularSpeed)
  {
    yield return new WaitForEndOfFrame();
    
    _counter.Text = "" + _counterValue;
    _counter.Color = new Color(0.8f, 0.0f, 0.0f);
    _counter.Invalidate();

    // The count always lasts at least 0.2 s.
    duration = Mathf.Max(duration, 0.2f);

    yield return null;

    Duration d = new Duration(duration);
    // The step per frame assumes about 30 frames per second. For example, 300 over 1 s gives 10
    // per frame, rounded up every frame. The exact target is set after the loop at any frame rate.
    float offset = count / (duration * 30.0f);

    while (d.Active())
    {
      _counter.Text = "" + _counterValue;
      // The counter turns 4 degrees per frame (0.5 × 8).
      _counter.transform.Rotate(0.0f, 0.0f, 0.5f * angularSpeed);
      // _counterValue persists between calls, so a later AnimateTo counts on from where the last
      // one stopped.
      _counterValue = Mathf.CeilToInt(offset + _counterValue);
      yield return null;
    }
    
    _counter.Text = "" + count;
    // The z part of the rotation quaternion rounds to 0 once it is below 0.5, which means within
    // 60 degrees of upright.
    while (Mathf.RoundToInt(Mathf.Abs(_counter.transform.localRotation.z)) != 0.0f)
    {
      _counter.transform.Rotate(0.0f, 0.0f, 0.5f * angularSpeed);
      yield return null;
    }

    _counter.Color = new Color(1.0f, 0.0f, 0.0f);
    _counter.Invalidate();
  }
}
