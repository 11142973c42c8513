// Stand-in for the Unity player loop: the frame loop the player program and the tests drive
// (Engine.Load, Engine.Step, Engine.Press/Drag/Release), lifecycle messages found by name,
// coroutines, Instantiate and end-of-frame Destroy. No rendering, no physics simulation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
  public static class Engine
  {
    /// <summary>Real seconds one frame lasts.</summary>
    public const float FrameTime = 0.02f;

    internal static List<GameObject> _objects = new List<GameObject>();
    internal static List<Object> _toDestroy = new List<Object>();
    internal static List<Coroutine> _coroutines = new List<Coroutine>();
    internal static List<Animation> _animations = new List<Animation>();
    internal static bool _loading, _inFixed;
    internal static int _frame, _order;
    private static List<GameObject> _loaded = new List<GameObject>();
    private static Dictionary<string, MethodInfo> _methods = new Dictionary<string, MethodInfo>();

    /// <summary>Exceptions thrown by scripts, logged and gone past as Unity does.</summary>
    public static readonly List<Exception> Errors = new List<Exception>();

    /// <summary>Quits the running scene: every object goes, time, input and random start over,
    /// and PlayerPrefs are read again from their file on next use.</summary>
    public static void Reset()
    {
      foreach (GameObject go in _objects) MarkDestroyed(go);
      _objects.Clear(); _toDestroy.Clear(); _coroutines.Clear(); _animations.Clear(); _loaded.Clear(); Errors.Clear();
      _frame = 0; _loading = _inFixed = false;
      Time.Reset(); Input.Reset(); Physics.Reset(); PlayerPrefs.Unload();
      // A fixed seed on every reset makes runs repeat the same random numbers; the Unity player
      // seeds its generator afresh at each launch.
      Random.seed = 1;
    }

    /// <summary>Loads a scene: the objects made by build wake (Awake, OnEnable) once it returns;
    /// components added meanwhile get the editor's Reset first.</summary>
    public static void Load(Action build)
    {
      _loading = true;
      try { build(); }
      finally { _loading = false; }
      List<GameObject> loaded = new List<GameObject>(_loaded);
      _loaded.Clear();
      foreach (GameObject go in loaded)
        if (go.transform.parent == null) Wake(go);
    }

    /// <summary>Makes an asset of an object made while loading: it never runs and is not found
    /// in the scene; Instantiate makes live copies of it.</summary>
    public static GameObject Prefab(GameObject go)
    {
      foreach (Transform t in go.GetComponentsInChildren<Transform>(true)) t.gameObject._prefab = true;
      return go;
    }

    internal static void Add(GameObject go)
    {
      go._order = _order++;
      _objects.Add(go);
      if (_loading) _loaded.Add(go);
    }

    /// <summary>The scene's objects, inactive ones too, in the order they were made.</summary>
    public static IEnumerable<GameObject> Objects { get { return Live(); } }

    internal static IEnumerable<GameObject> Live()
    {
      foreach (GameObject go in _objects.ToArray())
        if (!go._destroyed && !go._prefab) yield return go;
    }

    internal static void ComponentAdded(Component c)
    {
      if (c is Animation) _animations.Add((Animation)c);
      if (_loading) { EditorReset(c); return; }
      Behaviour b = c as Behaviour;
      if (b != null && !c.gameObject._prefab && c.gameObject.activeInHierarchy) Awaken(b);
    }

    /// <summary>The editor's Reset when a component is added to the scene or a prefab; what fails
    /// there stays in the editor.</summary>
    private static void EditorReset(Component c)
    {
      MethodInfo m = c is MonoBehaviour ? FindMethod(c.GetType(), "Reset", typeof(MonoBehaviour)) : null;
      if (m != null && m.GetParameters().Length == 0)
        try { m.Invoke(c, null); } catch (TargetInvocationException) { }
    }

    private static void Awaken(Behaviour b)
    {
      if (b._awake) return;
      b._awake = true;
      Message(b, "Awake");
      if (b.isActiveAndEnabled) Message(b, "OnEnable");
    }

    private static void Wake(GameObject root)
    {
      if (root._prefab || !root.activeInHierarchy) return;
      foreach (Component c in root._components.ToArray())
        if (c is Behaviour) Awaken((Behaviour)c);
      foreach (Transform child in root.transform._children.ToArray()) Wake(child.gameObject);
    }

    internal static List<Behaviour> ActiveBehaviours(GameObject root)
    {
      List<Behaviour> list = new List<Behaviour>();
      foreach (Behaviour b in root.GetComponentsInChildren<Behaviour>(true))
        if (b._awake && b.isActiveAndEnabled) list.Add(b);
      return list;
    }

    internal static void ActivationChanged(GameObject root, List<Behaviour> before)
    {
      if (root._prefab) return;
      foreach (Behaviour b in root.GetComponentsInChildren<Behaviour>(true))
      {
        if (!b._awake) { if (b.gameObject.activeInHierarchy) Awaken(b); continue; }
        bool now = b.isActiveAndEnabled, was = before.Contains(b);
        if (now && !was) Message(b, "OnEnable");
        if (!now && was) Message(b, "OnDisable");
        if (!b.gameObject.activeInHierarchy && b is MonoBehaviour) StopCoroutines((MonoBehaviour)b, null);
      }
    }

    /// <summary>The method a message reaches: the most derived one by that name, private ones too.</summary>
    internal static MethodInfo FindMethod(Type type, string name, Type stop)
    {
      string key = type.FullName + ":" + name;
      MethodInfo found;
      if (_methods.TryGetValue(key, out found)) return found;
      for (Type t = type; t != null && t != stop && t != typeof(object); t = t.BaseType)
      {
        foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
          if (m.Name == name && !m.IsGenericMethod && (found == null || m.GetParameters().Length < found.GetParameters().Length)) found = m;
        if (found != null) break;
      }
      _methods[key] = found;
      return found;
    }

    internal static object Invoke(object target, MethodInfo m, object value)
    {
      ParameterInfo[] ps = m.GetParameters();
      Type type = ps.Length == 1 ? ps[0].ParameterType : null;
      if (type != null && type.IsEnum && value is string) value = Enum.Parse(type, (string)value);
      else if (type != null && type.IsEnum && value is IConvertible) value = Enum.ToObject(type, Convert.ToInt32(value));
      else if (type != null && type.IsPrimitive && value is IConvertible) value = Convert.ChangeType(value, type);
      if (ps.Length == 1 && value is GameObject && typeof(Component).IsAssignableFrom(ps[0].ParameterType)) value = ((GameObject)value).GetComponent(ps[0].ParameterType);
      try
      {
        return m.Invoke(target, ps.Length == 0 ? null : new object[] { value });
      }
      catch (Exception e)
      {
        Exception inner = e is TargetInvocationException ? e.InnerException : e;
        Errors.Add(inner);
        Console.Error.WriteLine(inner);
        return null;
      }
    }

    internal static void Message(Component c, string name) { Message(c, name, null); }

    internal static void Message(Component c, string name, object value)
    {
      if (!(c is MonoBehaviour)) return;
      MethodInfo m = FindMethod(c.GetType(), name, typeof(MonoBehaviour));
      if (m != null) Invoke(c, m, value);
    }

    private static void Broadcast(string name)
    {
      foreach (GameObject go in Live())
        foreach (Component c in go._components.ToArray())
        {
          MonoBehaviour b = c as MonoBehaviour;
          if (b != null && b._started && b.isActiveAndEnabled && !b._destroyed) Message(b, name);
        }
    }

    private static void RunStarts()
    {
      foreach (GameObject go in Live())
        foreach (Component c in go._components.ToArray())
        {
          MonoBehaviour b = c as MonoBehaviour;
          if (b != null && b._awake && !b._started && b.isActiveAndEnabled && !b._destroyed)
          {
            b._started = true;
            Message(b, "Start");
          }
        }
    }

    /// <summary>Runs frames: starts, fixed steps (with trigger checks), pointer messages, Update,
    /// coroutines, animations, LateUpdate, end-of-frame coroutines, then the pending Destroys.</summary>
    public static void Step(int frames = 1)
    {
      for (int i = 0; i < frames; i++) Frame();
    }

    private static void Frame()
    {
      _frame++;
      // Each frame advances time by exactly FrameTime, where Unity's deltaTime is the measured
      // length of the previous frame.
      Time.BeginFrame(FrameTime);
      Input.BeginFrame();
      RunStarts();
      while (Time.fixedDeltaTime > 0 && Time._fixedTime + Time.fixedDeltaTime <= Time._time + 1e-6)
      {
        Time._fixedTime += Time.fixedDeltaTime;
        _inFixed = true;
        Broadcast("FixedUpdate");
        Physics.Step();
        _inFixed = false;
      }
      Input.SendMouseMessages();
      // Scripts get each message in the order their objects were made, then in component order;
      // Unity promises no order between scripts unless a script execution order is set.
      Broadcast("Update");
      Resume(false);
      foreach (Animation a in _animations.ToArray()) a.Tick(Time.deltaTime);
      Broadcast("LateUpdate");
      Resume(true);
      DestroyPending();
    }

    private static void DestroyPending()
    {
      while (_toDestroy.Count > 0)
      {
        Object[] list = _toDestroy.ToArray();
        _toDestroy.Clear();
        foreach (Object o in list)
        {
          if (!o) continue;
          GameObject go = o as GameObject;
          Component c = o as Component;
          if (go != null)
          {
            foreach (Behaviour b in ActiveBehaviours(go)) Message(b, "OnDisable");
            foreach (Behaviour b in go.GetComponentsInChildren<Behaviour>(true)) if (b._awake) Message(b, "OnDestroy");
            if (go.transform.parent != null) go.transform.parent._children.Remove(go.transform);
            go.transform._parent = null;
            MarkDestroyed(go);
          }
          else if (c != null && !(c is Transform))
          {
            Behaviour b = c as Behaviour;
            if (b != null && b._awake && b.isActiveAndEnabled) Message(b, "OnDisable");
            if (b != null && b._awake) Message(b, "OnDestroy");
            c._destroyed = true;
            c.gameObject._components.Remove(c);
            if (c is MonoBehaviour) StopCoroutines((MonoBehaviour)c, null);
          }
        }
      }
      _objects.RemoveAll(g => g._destroyed);
      _animations.RemoveAll(a => a._destroyed);
    }

    private static void MarkDestroyed(GameObject go)
    {
      foreach (Component c in go.GetComponentsInChildren<Component>(true))
      {
        c._destroyed = true;
        c.gameObject._destroyed = true;
        if (c is MonoBehaviour) StopCoroutines((MonoBehaviour)c, null);
      }
    }

    // ---- coroutines ----

    internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
    {
      if (!owner.gameObject.activeInHierarchy)
      {
        Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
        return null;
      }
      Coroutine co = new Coroutine();
      co._owner = owner;
      co._method = method;
      co._stack.Push(routine);
      _coroutines.Add(co);
      Advance(co);
      return co;
    }

    internal static void StopCoroutines(MonoBehaviour owner, string method)
    {
      foreach (Coroutine co in _coroutines.ToArray())
        if (co._owner == (object)owner && (method == null || co._method == method)) { co._done = true; _coroutines.Remove(co); }
    }

    private static void Advance(Coroutine co)
    {
      while (!co._done)
      {
        IEnumerator top = co._stack.Peek();
        bool more;
        try { more = top.MoveNext(); }
        catch (Exception e) { Errors.Add(e); Console.Error.WriteLine(e); more = false; co._stack.Clear(); }
        if (!more)
        {
          if (co._stack.Count > 0) co._stack.Pop();
          if (co._stack.Count == 0) { co._done = true; _coroutines.Remove(co); return; }
          continue;
        }
        object y = top.Current;
        if (y is IEnumerator) { co._stack.Push((IEnumerator)y); continue; }
        co._wait = y;
        co._frame = _frame;
        if (y is WaitForSeconds) co._until = Time._time + ((WaitForSeconds)y)._seconds;
        return;
      }
    }

    private static void Resume(bool endOfFrame)
    {
      foreach (Coroutine co in _coroutines.ToArray())
      {
        if (co._done || !co._owner) continue;
        object w = co._wait;
        bool ready;
        if (endOfFrame) ready = w is WaitForEndOfFrame;
        else if (w is WaitForEndOfFrame) ready = false;
        else if (w is WaitForSeconds) ready = Time._time >= co._until - 1e-6 && co._frame < _frame;
        else if (w is Coroutine) ready = ((Coroutine)w)._done;
        else ready = co._frame < _frame;
        if (ready) Advance(co);
      }
    }

    // ---- Instantiate ----

    internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
    {
      Object clone = Clone(original);
      Transform t = clone is GameObject ? ((GameObject)clone).transform : ((Component)clone).transform;
      t.position = position;
      t.rotation = rotation;
      return clone;
    }

    /// <summary>Deep copy of the original's hierarchy with its components; serialized fields are
    /// copied and references into the copied hierarchy point at the copies.</summary>
    internal static Object Clone(Object original)
    {
      GameObject src = original is GameObject ? (GameObject)original : ((Component)original).gameObject;
      Dictionary<Object, Object> map = new Dictionary<Object, Object>();
      GameObject root = CloneTree(src, null, map);
      root.name = src.name + "(Clone)";
      root.transform._localPosition = src.transform.position;
      root.transform._localRotation = src.transform.rotation;
      foreach (KeyValuePair<Object, Object> pair in map)
        if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
      if (!_loading) Wake(root);
      return map[original];
    }

    private static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
    {
      GameObject go = new GameObject(src.name);
      go.layer = src.layer;
      go.tag = src.tag;
      go._activeSelf = src._activeSelf;
      Transform t = go.transform;
      t._localPosition = src.transform._localPosition;
      t._localRotation = src.transform._localRotation;
      t._localScale = src.transform._localScale;
      if (parent != null) { t._parent = parent; parent._children.Add(t); }
      map[src] = go;
      map[src.transform] = t;
      foreach (Component c in src._components)
      {
        if (c is Transform || c._destroyed) continue;
        Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
        copy._gameObject = go;
        go._components.Add(copy);
        if (copy is Animation) _animations.Add((Animation)copy);
        map[c] = copy;
      }
      foreach (Transform child in src.transform._children) CloneTree(child.gameObject, t, map);
      return go;
    }

    private static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
    {
      if (src is Behaviour) ((Behaviour)dst)._enabled = ((Behaviour)src)._enabled;
      for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
      {
        bool engine = t.Namespace == "UnityEngine";
        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        {
          if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
          if (!engine && !((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && Serializable(f.FieldType))) continue;
          f.SetValue(dst, CopyValue(f.GetValue(src), map));
        }
      }
    }

    private static bool Serializable(Type t)
    {
      if (t.IsArray) return Serializable(t.GetElementType());
      if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
      // A class or struct of the game's own fails this test even when marked Serializable, so the
      // clone keeps that field's constructor value, whereas Unity's Instantiate copies such nested
      // values field by field.
      return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || (t.IsValueType && t.Namespace == "UnityEngine");
    }

    private static object CopyValue(object v, Dictionary<Object, Object> map)
    {
      Object o = v as Object;
      if (!ReferenceEquals(o, null)) { Object m; return map.TryGetValue(o, out m) ? m : o; }
      Array a = v as Array;
      if (a != null)
      {
        Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
        for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map), i);
        return copy;
      }
      IList list = v as IList;
      if (list != null && v.GetType().IsGenericType)
      {
        IList copy = (IList)Activator.CreateInstance(v.GetType());
        foreach (object e in list) copy.Add(CopyValue(e, map));
        return copy;
      }
      return v;
    }

    // ---- pointer ----

    /// <summary>Presses the pointer at a world point (seen through the main camera).</summary>
    public static void Press(Vector3 world) { Input.Point(world, true); }
    public static void Drag(Vector3 world) { Input.Point(world, true); }
    public static void Release() { Input.Point(Input._world, false); }
  }
}
