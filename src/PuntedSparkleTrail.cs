/*
 * Each physics step, this object is moved onto _punted, then set 0.2 units back along its forward
 * and 1.2 down along its up. It takes _punted's rotation, turned 90 degrees about the local y
 * axis.
 */
using UnityEngine;

public class PuntedSparkleTrail : MonoBehaviour
{
  public Transform _punted;

  private VictimController _puntedController;
  private Transform _transform;

  // Use this for initialization
  void Start()
  {
    _transform = transform;
  }

  void FixedUpdate()
  {
    _transform.position = _punted.position;
    _transform.position -= _punted.forward * 0.2f;
    _transform.position -= _punted.up * 1.2f;
    _transform.position += _punted.right * 0.0f;

    _transform.rotation = _punted.rotation;
    _transform.Rotate(0.0f, 90.0f, 0.0f);
  }
}
