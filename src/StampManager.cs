/*
 * Shows a stamp after a delay. The coroutine waits timeToShow seconds, sets the mesh to the second
 * entry of _englishMesh, drops the object in from y 10 and scales it. For the next distance
 * seconds it then passes the elapsed seconds to GameManager.UpdateDistance each frame.
 */
using UnityEngine;
using System.Collections;

public class StampManager : MonoBehaviour
{
  public Mesh[] _englishMesh;
  public Mesh[] _frenchMesh;

  public void ShowStamp(float distance, float timeToShow)
  {
    StartCoroutine(ShowStamp(distance, timeToShow, 5.0f, 5.0f));
  }

  IEnumerator ShowStamp(float distance, float time, float anim, float animTime)
  {
    Duration d = new Duration(time);
    while (d.Active())
    {
      yield return new WaitForEndOfFrame();
    }

    MeshFilter  mf = GetComponent<MeshFilter>();
    mf.mesh = _englishMesh[1];

    // The Duration is read in the same frame it is created, so Lerp gives 0 and scale is 1.
    float scale = 1.0f - new Duration(anim).Lerp();
    iTween.MoveFrom(gameObject, iTween.Hash("y", 10.0f, "time", 0.4f));
    iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(scale, scale, scale), "time", animTime));

    d = new Duration(distance);

    while (d.Active())
    {
      GameManager.Instance.UpdateDistance(d.Current());
      yield return null;
    }
  }
}
