// Stand-in for Unity's built-in components and assets the game scripts touch: cameras,
// renderers and materials, colliders and physics queries, rigidbodies, legacy animation,
// audio and particle emitters. They hold their state; nothing is drawn, simulated or heard,
// except that animations run their clips' time and fire their events.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
  public class Texture : Object { }
  public class Texture2D : Texture { }
  public class Mesh : Object { }
  public class AudioClip : Object { }
  public class PhysicMaterial : Object { }

  public class Shader : Object
  {
    private static Dictionary<string, Shader> _shaders = new Dictionary<string, Shader>();

    public static Shader Find(string name)
    {
      Shader s;
      // Any name gives a shader, made on its first request and kept for the run, so the same name
      // returns the same object; Unity's Shader.Find gives null for a shader it cannot find.
      if (!_shaders.TryGetValue(name, out s)) _shaders[name] = s = new Shader { name = name };
      return s;
    }
  }

  public class Material : Object
  {
    public Color color = Color.white;
    public Texture mainTexture;
    public Shader shader;
    private Dictionary<string, float> _floats = new Dictionary<string, float>();
    private Dictionary<string, Vector2> _offsets = new Dictionary<string, Vector2>();
    private Dictionary<string, Vector2> _scales = new Dictionary<string, Vector2>();

    public Material(Shader shader) { this.shader = shader; }

    public Material(Material source)
    {
      name = source.name;
      color = source.color;
      mainTexture = source.mainTexture;
      shader = source.shader;
      _floats = new Dictionary<string, float>(source._floats);
      _offsets = new Dictionary<string, Vector2>(source._offsets);
      _scales = new Dictionary<string, Vector2>(source._scales);
    }

    public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
    public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }

    public void SetFloat(string property, float value) { _floats[property] = value; }
    public float GetFloat(string property) { float v; return _floats.TryGetValue(property, out v) ? v : 0; }
    public void SetTextureOffset(string property, Vector2 offset) { _offsets[property] = offset; }
    public Vector2 GetTextureOffset(string property) { Vector2 v; return _offsets.TryGetValue(property, out v) ? v : new Vector2(0, 0); }
    public void SetTextureScale(string property, Vector2 scale) { _scales[property] = scale; }
    public Vector2 GetTextureScale(string property) { Vector2 v; return _scales.TryGetValue(property, out v) ? v : new Vector2(1, 1); }
  }

  public class Renderer : Component
  {
    public bool enabled = true;
    public bool castShadows = true;
    public bool receiveShadows = true;
    public Material[] sharedMaterials = new Material[0];
    [NonSerialized] private bool _instanced;

    public Material sharedMaterial
    {
      get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; }
      set { if (sharedMaterials.Length == 0) sharedMaterials = new Material[1]; sharedMaterials[0] = value; }
    }

    /// <summary>This renderer's own copies of its materials, made on first use.</summary>
    public Material[] materials
    {
      get
      {
        if (!_instanced)
        {
          _instanced = true;
          for (int i = 0; i < sharedMaterials.Length; i++)
            if (sharedMaterials[i] != null) sharedMaterials[i] = new Material(sharedMaterials[i]) { name = sharedMaterials[i].name + " (Instance)" };
        }
        return sharedMaterials;
      }
    }

    public Material material
    {
      get { Material[] m = materials; return m.Length > 0 ? m[0] : null; }
      set { _instanced = true; sharedMaterial = value; }
    }

    /// <summary>A unit cube through the object's transform.</summary>
    public Bounds bounds { get { return Physics.BoxBounds(transform, Vector3.zero, Vector3.one); } }
  }

  public class MeshRenderer : Renderer { }
  public class ParticleRenderer : Renderer { }
  public class TrailRenderer : Renderer { }

  public class MeshFilter : Component
  {
    public Mesh mesh;
  }

  public class Camera : Behaviour
  {
    public float orthographicSize = 5;
    /// <summary>
    /// Taken once from the screen size when the camera is made and not followed afterwards; Unity's
    /// camera.aspect tracks the screen until a script sets it.
    /// </summary>
    public float aspect = (float)Screen.width / Screen.height;

    /// <summary>The first enabled camera tagged MainCamera.</summary>
    public static Camera main
    {
      get
      {
        foreach (GameObject go in Engine.Live())
        {
          Camera c = go.camera;
          if (go.tag == "MainCamera" && c != null && c.isActiveAndEnabled) return c;
        }
        return null;
      }
    }

    public Vector3 ScreenToWorldPoint(Vector3 p)
    {
      Vector3 c = transform.position;
      // Treats the camera as orthographic and looking along +z: rotation is ignored and p.z is
      // simply added to the camera's z, while Unity maps through the camera's full projection.
      return new Vector3(c.x + (p.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect, c.y + (p.y / Screen.height - 0.5f) * 2 * orthographicSize, c.z + p.z);
    }

    public Vector3 WorldToScreenPoint(Vector3 p)
    {
      Vector3 c = transform.position;
      return new Vector3(((p.x - c.x) / (2 * orthographicSize * aspect) + 0.5f) * Screen.width, ((p.y - c.y) / (2 * orthographicSize) + 0.5f) * Screen.height, p.z - c.z);
    }
  }

  public class Collider : Component
  {
    public bool enabled = true;
    public bool isTrigger;
    public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
  }

  public class BoxCollider : Collider
  {
    public Vector3 center;
    public Vector3 size = Vector3.one;
    public override Bounds bounds { get { return Physics.BoxBounds(transform, center, size); } }
  }

  public class Rigidbody : Component
  {
    public float mass = 1;
    public float drag;
    public float angularDrag = 0.05f;
    public bool freezeRotation;
    public Vector3 velocity;
  }

  public struct RaycastHit
  {
    public Vector3 point;
    public float distance;
    public Collider collider;
    public Transform transform { get { return collider != null ? collider.transform : null; } }
  }

  public static class Physics
  {
    private static HashSet<string> _overlaps = new HashSet<string>();
    private static List<KeyValuePair<Collider, Collider>> _ignored = new List<KeyValuePair<Collider, Collider>>();

    internal static void Reset() { _overlaps.Clear(); _ignored.Clear(); }

    internal static Bounds BoxBounds(Transform t, Vector3 center, Vector3 size)
    {
      Bounds b = new Bounds(t.TransformPoint(center), Vector3.zero);
      for (int i = 0; i < 8; i++)
      {
        Vector3 corner = center + Vector3.Scale(size * 0.5f, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1));
        b.Encapsulate(new Bounds(t.TransformPoint(corner), Vector3.zero));
      }
      return b;
    }

    internal static List<Collider> Colliders(int layerMask)
    {
      List<Collider> list = new List<Collider>();
      foreach (GameObject go in Engine.Live())
        if (go.activeInHierarchy && (layerMask & (1 << go.layer)) != 0)
          foreach (Component c in go._components)
            if (c is Collider && ((Collider)c).enabled && !c._destroyed) list.Add((Collider)c);
      return list;
    }

    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
    {
      hitInfo = new RaycastHit();
      // Tests each collider's axis-aligned bounds rather than its shape, so a rotated or round
      // collider is hit where its box would be; Unity tests the true shape.
      Vector3 dir = direction / direction.magnitude;
      bool hit = false;
      foreach (Collider c in Colliders(layerMask))
      {
        float d;
        if (c.bounds.IntersectRay(origin, dir, out d) && d <= distance && (!hit || d < hitInfo.distance))
        {
          hit = true;
          hitInfo.distance = d;
          hitInfo.point = origin + dir * d;
          hitInfo.collider = c;
        }
      }
      return hit;
    }

    public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
    {
      List<Collider> hits = new List<Collider>();
      foreach (Collider c in Colliders(layerMask))
        if (c.bounds.SqrDistance(position) <= radius * radius) hits.Add(c);
      return hits.ToArray();
    }

    public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore)
    {
      _ignored.RemoveAll(p => (p.Key == collider1 && p.Value == collider2) || (p.Key == collider2 && p.Value == collider1));
      if (ignore) _ignored.Add(new KeyValuePair<Collider, Collider>(collider1, collider2));
    }

    public static bool GetIgnoreCollision(Collider collider1, Collider collider2)
    {
      return _ignored.Exists(p => (p.Key == collider1 && p.Value == collider2) || (p.Key == collider2 && p.Value == collider1));
    }

    private static bool HasBody(Collider c)
    {
      for (Transform t = c.transform; t != null; t = t.parent)
        if (t.gameObject.rigidbody) return true;
      return false;
    }

    /// <summary>After a fixed step: OnTriggerEnter to both sides when a collider starts to overlap
    /// a trigger and one of the two has a rigidbody.</summary>
    internal static void Step()
    {
      // Only OnTriggerEnter is ever sent; Unity also sends OnTriggerStay, OnTriggerExit and the
      // OnCollision messages, and none of them happen here.
      List<Collider> all = Colliders(~0);
      HashSet<string> now = new HashSet<string>();
      foreach (Collider trigger in all)
      {
        if (!trigger.isTrigger) continue;
        foreach (Collider other in all)
        {
          if (other == trigger || other.gameObject == trigger.gameObject || GetIgnoreCollision(trigger, other)) continue;
          if (!(HasBody(trigger) || HasBody(other)) || !trigger.bounds.Intersects(other.bounds)) continue;
          string key = trigger.GetHashCode() + ":" + other.GetHashCode();
          now.Add(key);
          if (_overlaps.Contains(key) || (other.isTrigger && _overlaps.Contains(other.GetHashCode() + ":" + trigger.GetHashCode()))) continue;
          _overlaps.Add(key);
          if (trigger && other) trigger.gameObject.SendMessage("OnTriggerEnter", other, SendMessageOptions.DontRequireReceiver);
          if (trigger && other) other.gameObject.SendMessage("OnTriggerEnter", trigger, SendMessageOptions.DontRequireReceiver);
        }
      }
      _overlaps.IntersectWith(now);
    }
  }

  public sealed class AnimationEvent
  {
    public string functionName;
    public float time;
    public SendMessageOptions messageOptions;
  }

  public class AnimationClip : Object
  {
    public float length = 1;
    internal List<AnimationEvent> _events = new List<AnimationEvent>();
    public void AddEvent(AnimationEvent evt) { _events.Add(evt); }
  }

  public sealed class AnimationState
  {
    public AnimationClip clip;
    public bool enabled;
    public float time;
    public string name;
  }

  /// <summary>Legacy animation: a clip plays for its length, firing its events on the way.</summary>
  public class Animation : Behaviour
  {
    public AnimationClip clip;
    public List<AnimationClip> clips = new List<AnimationClip>();
    [NonSerialized] private Dictionary<string, AnimationState> _states;

    public AnimationState this[string name]
    {
      get
      {
        if (_states == null)
        {
          _states = new Dictionary<string, AnimationState>();
          foreach (AnimationClip c in clips) _states[c.name] = new AnimationState { clip = c, name = c.name };
        }
        AnimationState s;
        return _states.TryGetValue(name, out s) ? s : null;
      }
    }

    public bool isPlaying
    {
      get
      {
        foreach (AnimationClip c in clips) if (this[c.name].enabled) return true;
        return false;
      }
    }

    public bool Play() { return clip != null && Play(clip.name); }

    public bool Play(string animation)
    {
      AnimationState state = this[animation];
      if (state == null) return false;
      foreach (AnimationClip c in clips) this[c.name].enabled = false;
      state.enabled = true;
      state.time = 0;
      Fire(state, -1, 0);
      return true;
    }

    private void Fire(AnimationState state, float from, float to)
    {
      foreach (AnimationEvent e in state.clip._events.ToArray())
        if (e.time > from && e.time <= to && state.enabled) gameObject.SendMessage(e.functionName, null, e.messageOptions);
    }

    internal void Tick(float deltaTime)
    {
      if (_destroyed || !isActiveAndEnabled) return;
      foreach (AnimationClip c in clips.ToArray())
      {
        AnimationState s = this[c.name];
        if (!s.enabled) continue;
        float from = s.time;
        s.time += deltaTime;
        Fire(s, from, s.time);
        // Every clip plays once and stops at its length; there is no wrap mode, so a clip that
        // loops in Unity ends here after one pass.
        if (s.time >= c.length) { s.enabled = false; s.time = c.length; }
      }
    }
  }

  public class AudioListener : Behaviour { }

  public class AudioSource : Behaviour
  {
    public AudioClip clip;
    public bool loop;
    [NonSerialized] public bool isPlaying;

    /// <summary>
    /// Only raises the flag: isPlaying stays true until Stop even for a clip that does not loop,
    /// while Unity clears it when the clip finishes.
    /// </summary>
    public void Play() { isPlaying = true; }
    public void Stop() { isPlaying = false; }
    public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
  }

  /// <summary>Legacy particles: counts what it is asked to emit.</summary>
  public class ParticleEmitter : Component
  {
    public bool emit;
    [NonSerialized] public int emitted;
    public void Emit() { emitted++; }
  }

  /// <summary>No network: a request ends at once with an error and no text.</summary>
  public class WWW
  {
    public WWW(string url) { }
    public string text { get { return null; } }
    public string error { get { return "no network"; } }
  }
}
