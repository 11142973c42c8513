/*
 * Enables the trail renderer only while the parent's VictimController reports it floating. The
 * trail stays off when the parent has no VictimController.
 */
using UnityEngine;

public class PuntedTrail : MonoBehaviour
{
  private TrailRenderer _trailRenderer;
  private Transform _transform;
  private VictimController _victim;

  void Start()
  {
    _trailRenderer = GetComponent<TrailRenderer>();
    _transform = transform;
    // The victim is looked up once, on the parent transform, so Start needs the object to have a
    // parent.
    _victim = _transform.parent.GetComponent<VictimController>();
  }

  void LateUpdate()
  {
    if (_victim != null)
    {
      if (_victim.IsFloating())
      {
        _trailRenderer.enabled = true;
      }
      else
      {
        _trailRenderer.enabled = false;
      }
    }
    else
    {
      _trailRenderer.enabled = false;
    }
  }
}
