/*
 * Pops up celebration labels. Init makes one hidden copy of each label prefab. Every Show overload
 * starts the Animate coroutine, which reveals the copy picked by the message's enum value, then
 * grows it, settles it, drifts it and fades it with iTween.
 */
using UnityEngine;
using System.Collections;

public class FuckYeahManager : Singleton<FuckYeahManager>
{
  public Transform[] _labels;

  private Transform[] _labelsInstances;

  protected override void Init()
  {
    base.Init();

    // One copy is made per prefab and parented to this manager, so index i of _labelsInstances
    // matches index i of _labels and the message value cast to int.
    _labelsInstances = new Transform[_labels.Length];
    for (int i = 0; i < _labels.Length; ++i)
    {
      _labelsInstances[i] = Instantiate(_labels[i]) as Transform;
      _labelsInstances[i].parent = transform;

      _labelsInstances[i].gameObject.SetActive(false);
    }
  }

  public void Show(FuckYeah msg)
  {
    StartCoroutine(Animate(msg, 1.0f, 1.5f));
  }

  public void Show(FuckYeah msg, float scale)
  {
    StartCoroutine(Animate(msg, scale, 1.5f));
  }

  public void Show(FuckYeah msg, float scale, Vector3 fuckPosition, float time)
  {
    StartCoroutine(Animate(msg, scale, time));
  }

  public void Show(FuckYeah msg, float scale, Vector3 fuckPosition, int amount, float time)
  {
    StartCoroutine(Animate(msg, scale, time));
  }

  private void ToggleVisibility(bool visible, int index)
  {
    _labelsInstances[index].gameObject.SetActive(visible);

    // Before showing a label, its copy's own material gets the prefab's shared texture and shader.
    if (visible)
    {
      _labelsInstances[index].renderer.material.mainTexture = _labels[index].renderer.sharedMaterial.mainTexture;
      _labelsInstances[index].renderer.material.shader = _labels[index].renderer.sharedMaterial.shader;
    }
  }

  IEnumerator Animate(FuckYeah msg, float toScale, float time)
  {
    // The message value is used directly as the label index. For example, a value of 2 shows the
    // third label.
    int index = (int)msg;

    ToggleVisibility(true, index);

    // Timing: the label grows to local scale 2 over 0.2 s and settles to toScale over 0.1 s. It
    // then moves linearly by a local (2, 2, 0) over time seconds and finally fades to alpha 0 over
    // 0.5 s.
    iTween.ScaleTo(_labelsInstances[index].gameObject,
                    iTween.Hash("scale",
                                new Vector3(2.0f, 2.0f, 2.0f),
                                "islocal",
                                true,
                                "time",
                                0.2f));

    // Each wait matches the length of the tween before it, so the steps play one after another
    // instead of overlapping.
    yield return new WaitForSeconds(0.2f);

    iTween.ScaleTo(_labelsInstances[index].gameObject,
                    iTween.Hash("scale",
                                new Vector3(toScale, toScale, toScale),
                                "islocal",
                                true,
                                "time",
                                0.1f));

    yield return new WaitForSeconds(0.1f);

    iTween.MoveBy(_labelsInstances[index].gameObject,
                    iTween.Hash("islocal",
                                  true,
                                  "amount",
                                  new Vector3(2.0f, 2.0f, 0.0f),
                                  "easetype",
                                  iTween.EaseType.linear,
                                  "time",
                                  time));

    yield return new WaitForSeconds(time);

    iTween.FadeTo(_labelsInstances[index].gameObject,
                    iTween.Hash("alpha",
                                  0.0f,
                                  "time",
                                  0.5f));
  }
}
