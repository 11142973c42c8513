/*
 * Pools and spawns copies of several prefabs for the spawner subclasses. Start builds a template
 * and a 16-slot pool per prefab, pre-creates frozen copies and sets up weighted random selection.
 * PoolInstantiate then picks a prefab by weight, reuses a frozen copy or makes a new one, and
 * spawns it at this manager's position.
 */
using UnityEngine;

public partial class RecyclableObjectManager : MonoBehaviour
{
  public Transform[] _prefabs;

  protected RecyclableObjectTemplate[] _templates;

  private CircularBuffer[] _pools;

  private WeightedRandom _weightedRandomIndex;

  private bool _ready;

  private GameCameraController _camera;

  public void Start()
  {
    _templates = new RecyclableObjectTemplate[_prefabs.Length];
    _pools = new CircularBuffer[_prefabs.Length];

    for (int i = 0, imax = _prefabs.Length; i < imax; ++i)
    {
      GameObjectBounds b = _prefabs[i].GetComponent<GameObjectBounds>();
      Bounds bounds = b.Get();

      if (b != null)
      {
        _templates[i] = new RecyclableObjectTemplate(_prefabs[i], bounds.size.x, bounds.size.y);
      }

      _pools[i] = new CircularBuffer(16);

      // Count is floor((speed × 4 − width) × 0.1 / 2400), but at least 1. For example, speed 30
      // and width 10 give 11 / 2400, which floors to 0 and is raised to 1.
      float areaPerInstance = 4.0f * 600.0f;
      float ratioSpawnPerSecond = 0.1f;
      float instancesPerSecond = (LevelManager.GetSpeed() * 4.0f - _templates[i]._width) * ratioSpawnPerSecond;

      int count = Mathf.FloorToInt(instancesPerSecond / areaPerInstance);
      count = Mathf.Max(count, 1);

      for (int j = 0; j < count; ++j)
      {
        GameObject go = Instantiate(_prefabs[i].gameObject) as GameObject;

        RecyclableObjectController controller = go.GetComponent<RecyclableObjectController>();
        controller._template = _templates[i];
        controller.Init(this);
        // Freeze puts it in its pool.
        controller.Freeze();
      }
    }

    _weightedRandomIndex = new WeightedRandom(_prefabs.Length);
    ReturnToPool(null);

    // Each weight is the prefab's frequency divided by the sum of all frequencies, so the weights
    // add up to 1. For example, frequencies 3 and 1 give 0.75 and 0.25.
    int cnt = 0;
    for (int i = 0, imax = _prefabs.Length; i < imax; ++i)
    {
      // Frequencies are read from each prefab's own controller, not from the copies made above.
      cnt += _prefabs[i].GetComponent<RecyclableObjectController>().GetFrequency();
    }

    for (int i = 0, imax = _prefabs.Length; i < imax; ++i)
    {
      float weight = 1.0f/cnt;
      _weightedRandomIndex.SetWeight(i, weight * _prefabs[i].GetComponent<RecyclableObjectController>().GetFrequency());
    }

    _camera = GameManager.Instance._camera;
  }

  protected void ReturnToPool(RecyclableObjectController instance)
  {
  }

  public void NotifySpawn(RecyclableObjectController instance)
  {
    // The instance left its pool when PoolInstantiate popped it.
  }

  public void NotifyFreeze(RecyclableObjectController instance)
  {
    // The pool is found from where the instance's template prefab sits in _prefabs. This works
    // because Start and PoolInstantiate set _template before the first Freeze.
    _pools[System.Array.IndexOf(_prefabs, instance._template._prefab)].Push(instance);
  }

  /// <summary>
  /// Picks a prefab by weight, takes a frozen copy of it from its pool or makes a new copy, and
  /// spawns it here.
  /// </summary>
  protected GameObject PoolInstantiate()
  {
    int i = _weightedRandomIndex.GetIndex();
    // Pop returns null when the pool is empty, which leads to creating a new copy below.
    RecyclableObjectController controller = (RecyclableObjectController)_pools[i].Pop();

    if (controller == null)
    {
      GameObject go = Instantiate(_prefabs[i].gameObject) as GameObject;
      controller = go.GetComponent<RecyclableObjectController>();
      controller._template = _templates[i];
      controller.Init(this);
    }

    controller.Spawn(transform.position);
    return controller.gameObject;
  }
}
