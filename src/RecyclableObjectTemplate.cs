/*
 * Per-prefab record of the prefab and its bounds width and height. The manager subtracts the width
 * when sizing its pools.
 */
using UnityEngine;

public class RecyclableObjectTemplate
{
  public Transform _prefab;
  public float _width;
  public float _height;

  public RecyclableObjectTemplate(Transform prefab, float width, float height)
  {
    _prefab = prefab;
    _width = width;
    _height = height;
  }
}
