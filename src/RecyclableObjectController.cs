/*
 * Base class for pooled scene objects. A manager calls Init, Freeze deactivates the object and
 * pushes it into the manager's pool, and Spawn reactivates it, notifies the manager and moves it.
 */
using UnityEngine;

public class RecyclableObjectController : MonoBehaviour
{
  public RecyclableObjectTemplate _template;

  protected RecyclableObjectManager _manager;

  /// <summary>
  /// This is the relative spawn weight the manager reads through GetFrequency. Subclasses assign it
  /// in their Reset override.
  /// </summary>
  protected int _frequency;

  private Transform _transform;

  private GameCameraController _camera;

  protected virtual void Reset()
  {
  }

  protected void NotifySpawn()
  {
    _manager.NotifySpawn(this);
  }

  protected void NotifyFreeze()
  {
    _manager.NotifyFreeze(this);
  }

  /// <summary>
  /// Init must run first, because NotifyFreeze goes through _manager and _template locates the
  /// pool.
  /// </summary>
  public void Freeze()
  {
    gameObject.SetActive(false);
    NotifyFreeze();
  }

  public void Spawn(Vector3 position)
  {
    gameObject.SetActive(true);
    NotifySpawn();
    _transform.position = position;
  }

  public void SetPosition(Vector3 position)
  {
    _transform.position = position;
  }

  private void Awake()
  {
    _transform = transform;
  }

  private void Start()
  {
    _camera = GameManager.Instance._camera;
  }

  public virtual void Init(RecyclableObjectManager manager)
  {
    _manager = manager;
  }

  internal int GetFrequency()
  {
    return _frequency;
  }
}
