// Stand-in for the UnityEngine object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only what the game scripts call, written from how they call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
  public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

  [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
  /// <summary>
  /// The menu name is ignored; in Unity it places the script in the editor's Add Component menu.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

  public class Object
  {
    internal bool _destroyed;
    private string _name = "";

    public virtual string name { get { return _name; } set { _name = value; } }

    public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o._destroyed; }

    public static bool operator ==(Object a, Object b)
    {
      bool x = a, y = b;
      return (!x || !y) ? (!x && !y) : ReferenceEquals(a, b);
    }

    public static bool operator !=(Object a, Object b) { return !(a == b); }
    public override bool Equals(object other) { return (other == null || other is Object) && this == (Object)other; }
    public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
    public override string ToString() { return name + " (" + GetType().Name + ")"; }

    /// <summary>Takes effect at the end of the frame, like Unity.</summary>
    public static void Destroy(Object obj) { if (obj) Engine._toDestroy.Add(obj); }
    /// <summary>
    /// Empty body, so it has no effect here; in Unity it keeps the object alive when a new scene
    /// loads.
    /// </summary>
    public static void DontDestroyOnLoad(Object target) { }

    public static Object Instantiate(Object original) { return Engine.Clone(original); }

    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
      return Engine.Clone(original, position, rotation);
    }

  }

  public sealed class GameObject : Object
  {
    internal readonly List<Component> _components = new List<Component>();
    internal bool _activeSelf = true;
    internal bool _prefab;
    internal int _order;
    /// <summary>
    /// Any int is stored as it is; Unity rejects a layer outside 0..31 with an error.
    /// </summary>
    public int layer;
    /// <summary>
    /// Any string is accepted as a tag; Unity throws when the tag is not defined in the project's
    /// tag list.
    /// </summary>
    public string tag = "Untagged";

    public GameObject() : this("New Game Object") { }

    public GameObject(string name)
    {
      this.name = name;
      Engine.Add(this);
      AddComponent(typeof(Transform));
    }

    public Transform transform { get { return (Transform)_components[0]; } }
    public bool activeSelf { get { return _activeSelf; } }
    public bool activeInHierarchy { get { return !_destroyed && _activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
    /// <summary>Unity 4's obsolete flag, kept as an alias of SetActive.</summary>
    public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

    public void SetActive(bool value)
    {
      if (_activeSelf == value) return;
      List<Behaviour> before = Engine.ActiveBehaviours(this);
      _activeSelf = value;
      Engine.ActivationChanged(this, before);
    }

    public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

    public Component AddComponent(Type type)
    {
      Component c = (Component)Activator.CreateInstance(type, true);
      c._gameObject = this;
      _components.Add(c);
      Engine.ComponentAdded(c);
      return c;
    }

    public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

    public Component GetComponent(Type type)
    {
      foreach (Component c in _components)
        if (type.IsInstanceOfType(c) && !c._destroyed) return c;
      return null;
    }

    public T GetComponentInChildren<T>() where T : Component { return GetComponentInChildren<T>(false); }

    public T GetComponentInChildren<T>(bool includeInactive) where T : Component
    {
      T[] all = GetComponentsInChildren<T>(includeInactive);
      return all.Length > 0 ? all[0] : null;
    }

    public T[] GetComponentsInChildren<T>() where T : Component { return GetComponentsInChildren<T>(false); }

    public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
    {
      List<T> list = new List<T>();
      Collect(transform, includeInactive, list);
      return list.ToArray();
    }

    private static void Collect<T>(Transform t, bool includeInactive, List<T> list) where T : Component
    {
      if (!t || (!includeInactive && !t.gameObject.activeInHierarchy)) return;
      foreach (Component c in t.gameObject._components)
        if (c is T && !c._destroyed) list.Add((T)c);
      foreach (Transform child in t._children.ToArray()) Collect(child, includeInactive, list);
    }

    public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
    public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

    /// <summary>Calls the method on every component of this object that has it (the stand-in's own
    /// components too), with the value when the method takes one; an inactive object gets none.</summary>
    public void SendMessage(string methodName, object value, SendMessageOptions options)
    {
      if (!activeInHierarchy) return;
      bool received = false;
      foreach (Component c in _components.ToArray())
      {
        if (c._destroyed) continue;
        MethodInfo m = Engine.FindMethod(c.GetType(), methodName, c is MonoBehaviour ? typeof(MonoBehaviour) : typeof(Object));
        if (m == null || m.GetParameters().Length > 1) continue;
        received = true;
        Engine.Invoke(c, m, value);
      }
      if (!received && options == SendMessageOptions.RequireReceiver)
        Debug.LogError("SendMessage " + methodName + " has no receiver!");
    }

    public Renderer renderer { get { return GetComponent<Renderer>(); } }
    public Collider collider { get { return GetComponent<Collider>(); } }
    public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
    public Animation animation { get { return GetComponent<Animation>(); } }
    public AudioSource audio { get { return GetComponent<AudioSource>(); } }
    public Camera camera { get { return GetComponent<Camera>(); } }
    public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

    /// <summary>An active object by name, or by path from a root ("a/b").</summary>
    public static GameObject Find(string name)
    {
      string[] parts = name.Split(new char[] { '/' }, 2);
      foreach (GameObject go in Engine.Live())
      {
        if (!go.activeInHierarchy || go.name != parts[0] || (parts.Length > 1 && go.transform.parent != null)) continue;
        if (parts.Length == 1) return go;
        Transform t = go.transform.Find(parts[1]);
        if (t && t.gameObject.activeInHierarchy) return t.gameObject;
      }
      return null;
    }

    /// <summary>
    /// A tag that no live active object carries gives null here, even one not defined in the
    /// project, where Unity throws instead.
    /// </summary>
    public static GameObject FindWithTag(string tag)
    {
      foreach (GameObject go in Engine.Live())
        if (go.activeInHierarchy && go.tag == tag) return go;
      return null;
    }
  }

  public class Component : Object
  {
    internal GameObject _gameObject;

    public GameObject gameObject { get { return _gameObject; } }
    public Transform transform { get { return _gameObject.transform; } }
    public override string name { get { return _gameObject != null ? _gameObject.name : base.name; } set { if (_gameObject != null) _gameObject.name = value; else base.name = value; } }
    public string tag { get { return _gameObject.tag; } set { _gameObject.tag = value; } }
    public bool active { get { return _gameObject.active; } set { _gameObject.active = value; } }

    public T GetComponent<T>() where T : Component { return _gameObject.GetComponent<T>(); }
    public Component GetComponent(Type type) { return _gameObject.GetComponent(type); }
    public T GetComponentInChildren<T>() where T : Component { return _gameObject.GetComponentInChildren<T>(); }
    public T GetComponentInChildren<T>(bool includeInactive) where T : Component { return _gameObject.GetComponentInChildren<T>(includeInactive); }
    public T[] GetComponentsInChildren<T>() where T : Component { return _gameObject.GetComponentsInChildren<T>(); }
    public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component { return _gameObject.GetComponentsInChildren<T>(includeInactive); }

    public void SendMessage(string methodName) { _gameObject.SendMessage(methodName); }
    public void SendMessage(string methodName, object value) { _gameObject.SendMessage(methodName, value); }
    public void SendMessage(string methodName, object value, SendMessageOptions options) { _gameObject.SendMessage(methodName, value, options); }

    public Renderer renderer { get { return _gameObject.renderer; } }
    public Collider collider { get { return _gameObject.collider; } }
    public Rigidbody rigidbody { get { return _gameObject.rigidbody; } }
    public Animation animation { get { return _gameObject.animation; } }
    public AudioSource audio { get { return _gameObject.audio; } }
    public Camera camera { get { return _gameObject.camera; } }
    public ParticleEmitter particleEmitter { get { return _gameObject.particleEmitter; } }
  }

  public class Behaviour : Component
  {
    internal bool _enabled = true;
    [NonSerialized] internal bool _awake, _started;

    public bool enabled
    {
      get { return _enabled; }
      set
      {
        if (_enabled == value) return;
        bool was = isActiveAndEnabled;
        _enabled = value;
        if (_awake && was != isActiveAndEnabled) Engine.Message(this, value ? "OnEnable" : "OnDisable");
      }
    }

    public bool isActiveAndEnabled { get { return _enabled && _gameObject != null && _gameObject.activeInHierarchy; } }
  }

  public class MonoBehaviour : Behaviour
  {
    public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
    public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

    public Coroutine StartCoroutine(string methodName, object value)
    {
      MethodInfo m = Engine.FindMethod(GetType(), methodName, typeof(MonoBehaviour));
      if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
      {
        Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
        return null;
      }
      IEnumerator routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
      return Engine.StartCoroutine(this, routine, methodName);
    }

    public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, methodName); }
    public void StopAllCoroutines() { Engine.StopCoroutines(this, null); }
  }

  public class YieldInstruction { }

  public sealed class Coroutine : YieldInstruction
  {
    internal MonoBehaviour _owner;
    internal string _method;
    internal Stack<IEnumerator> _stack = new Stack<IEnumerator>();
    internal object _wait;
    internal double _until;
    internal int _frame;
    internal bool _done;
  }

  public sealed class WaitForSeconds : YieldInstruction
  {
    internal float _seconds;
    public WaitForSeconds(float seconds) { _seconds = seconds; }
  }

  public sealed class WaitForEndOfFrame : YieldInstruction { }

  public class Transform : Component, IEnumerable
  {
    internal Vector3 _localPosition;
    internal Quaternion _localRotation = Quaternion.identity;
    internal Vector3 _localScale = Vector3.one;
    internal Transform _parent;
    internal List<Transform> _children = new List<Transform>();

    protected Transform() { }

    public Transform parent
    {
      get { return _parent; }
      set
      {
        Vector3 p = position, s = lossyScale;
        Quaternion r = rotation;
        if (_parent != null) _parent._children.Remove(this);
        _parent = value;
        if (value != null) value._children.Add(this);
        position = p;
        rotation = r;
        Vector3 ps = value != null ? value.lossyScale : Vector3.one;
        _localScale = new Vector3(Div(s.x, ps.x), Div(s.y, ps.y), Div(s.z, ps.z));
      }
    }

    private static float Div(float a, float b) { return b == 0 ? a : a / b; }

    public Vector3 localPosition { get { return _localPosition; } set { _localPosition = value; } }
    public Quaternion localRotation { get { return _localRotation; } set { _localRotation = value; } }
    public Vector3 localScale { get { return _localScale; } set { _localScale = value; } }

    public Vector3 position
    {
      get { return _parent != null ? _parent.TransformPoint(_localPosition) : _localPosition; }
      set { _localPosition = _parent != null ? _parent.InverseTransformPoint(value) : value; }
    }

    public Quaternion rotation
    {
      get { return _parent != null ? _parent.rotation * _localRotation : _localRotation; }
      set { _localRotation = _parent != null ? Quaternion.Inverse(_parent.rotation) * value : value; }
    }

    public Vector3 lossyScale { get { return _parent != null ? Vector3.Scale(_parent.lossyScale, _localScale) : _localScale; } }

    public Vector3 TransformPoint(Vector3 p)
    {
      Vector3 local = _localPosition + _localRotation * Vector3.Scale(_localScale, p);
      return _parent != null ? _parent.TransformPoint(local) : local;
    }

    public Vector3 InverseTransformPoint(Vector3 p)
    {
      Vector3 inParent = _parent != null ? _parent.InverseTransformPoint(p) : p;
      Vector3 v = Quaternion.Inverse(_localRotation) * (inParent - _localPosition);
      return new Vector3(Div(v.x, _localScale.x), Div(v.y, _localScale.y), Div(v.z, _localScale.z));
    }

    public Vector3 forward { get { return rotation * Vector3.forward; } }
    public Vector3 up { get { return rotation * Vector3.up; } }
    public Vector3 right { get { return rotation * Vector3.right; } }

    public void Rotate(float xAngle, float yAngle, float zAngle) { _localRotation = _localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

    public int childCount { get { return _children.Count; } }
    public Transform GetChild(int index) { return _children[index]; }
    public IEnumerator GetEnumerator() { return _children.ToArray().GetEnumerator(); }

    /// <summary>A child by name or by path ("a/b"), inactive ones included.</summary>
    public Transform Find(string name)
    {
      Transform t = this;
      foreach (string part in name.Split('/'))
      {
        Transform next = null;
        foreach (Transform c in t._children)
          if (c.name == part && !c._destroyed) { next = c; break; }
        if (next == null) return null;
        t = next;
      }
      return t;
    }

    public Transform FindChild(string name) { return Find(name); }
  }
}
