// Stand-in for Unity's platform services: Time (scaled and fixed time driven by Engine.Step),
// Input (mouse and touches set by Engine.Press/Drag/Release), Screen, Application, Debug
// (to standard output), PlayerPrefs (kept in a file) and LayerMask (the project's layer table).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
  public static class Time
  {
    internal static double _time, _fixedTime, _real;
    private static float _deltaTime, _realDelta;
    private static float _timeScale = 1, _fixedDeltaTime = 0.02f;

    internal static void Reset() { _time = _fixedTime = _real = 0; _deltaTime = _realDelta = 0; _timeScale = 1; _fixedDeltaTime = 0.02f; }

    internal static void BeginFrame(float real)
    {
      _real += real;
      _realDelta = real;
      _deltaTime = real * _timeScale;
      _time += _deltaTime;
    }

    /// <summary>Inside FixedUpdate these are the fixed step's values, as in Unity.</summary>
    public static float time { get { return (float)(Engine._inFixed ? _fixedTime : _time); } }
    public static float deltaTime { get { return Engine._inFixed ? _fixedDeltaTime : _deltaTime; } }
    public static float unscaledDeltaTime { get { return _realDelta; } }
    public static float fixedTime { get { return (float)_fixedTime; } }
    public static float fixedDeltaTime { get { return _fixedDeltaTime; } set { _fixedDeltaTime = value; } }
    public static float realtimeSinceStartup { get { return (float)_real; } }
    public static float timeScale { get { return _timeScale; } set { _timeScale = value; } }
  }

  public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

  public struct Touch
  {
    public int fingerId;
    public Vector2 position;
    public TouchPhase phase;
  }

  /// <summary>One pointer, seen as the mouse and as a single touch.</summary>
  public static class Input
  {
    internal static Vector3 _world;
    private static bool _wantDown, _down, _wasDown;
    private static Vector3 _screen, _lastScreen;
    private static List<Touch> _touches = new List<Touch>();
    private static Collider _pressed;

    internal static void Reset() { _wantDown = _down = _wasDown = false; _touches.Clear(); _pressed = null; }

    internal static void Point(Vector3 world, bool down) { _world = world; _wantDown = down; }

    internal static void BeginFrame()
    {
      _wasDown = _down;
      _down = _wantDown;
      _lastScreen = _screen;
      Camera cam = Camera.main;
      if (cam != null) _screen = cam.WorldToScreenPoint(_world);
      _touches.Clear();
      if (_down || _wasDown)
      {
        TouchPhase phase = !_wasDown ? TouchPhase.Began : !_down ? TouchPhase.Ended : _screen == _lastScreen ? TouchPhase.Stationary : TouchPhase.Moved;
        _touches.Add(new Touch { fingerId = 0, position = _screen, phase = phase });
      }
    }

    public static Vector3 mousePosition { get { return new Vector3(_screen.x, _screen.y, 0); } }
    /// <summary>
    /// Only button 0 can read as held; Unity also reports the right and middle buttons (1 and 2).
    /// </summary>
    public static bool GetMouseButton(int button) { return button == 0 && _down; }
    public static int touchCount { get { return _touches.Count; } }
    public static Touch GetTouch(int index) { return _touches[index]; }

    /// <summary>OnMouseDown to the nearest collider under a new press; OnMouseUpAsButton to it
    /// when the press ends over it.</summary>
    internal static void SendMouseMessages()
    {
      if (_down == _wasDown) return;
      Collider under = null;
      foreach (Collider c in Physics.Colliders(~0))
      {
        Bounds b = c.bounds;
        if (_world.x >= b.min.x && _world.x <= b.max.x && _world.y >= b.min.y && _world.y <= b.max.y && (under == null || b.min.z < under.bounds.min.z)) under = c;
      }
      if (_down)
      {
        _pressed = under;
        if (under != null) under.gameObject.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
      }
      else
      {
        if (_pressed && _pressed == under) under.gameObject.SendMessage("OnMouseUpAsButton", null, SendMessageOptions.DontRequireReceiver);
        _pressed = null;
      }
    }
  }

  public static class Screen
  {
    /// <summary>
    /// Fixed at 640 by 960 whatever the window; Unity reports the actual screen or window size.
    /// </summary>
    public static int width { get { return 640; } }
    public static int height { get { return 960; } }
  }

  public static class Application
  {
    /// <summary>
    /// Always false here; in Unity it is true when the game runs as a web player build.
    /// </summary>
    public static bool isWebPlayer { get { return false; } }
  }

  public static class Debug
  {
    public static void Log(object message) { Console.Out.WriteLine(message); }
    public static void LogError(object message) { Console.Out.WriteLine("Error: " + message); }
  }

  /// <summary>Kept in the file named by the PLAYERPREFS_PATH environment variable
  /// (PlayerPrefs.txt in the working folder by default), read on first use, written by Save.</summary>
  public static class PlayerPrefs
  {
    private static Dictionary<string, string> _values;

    private static string Path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "PlayerPrefs.txt"; } }

    private static Dictionary<string, string> Values
    {
      get
      {
        if (_values == null)
        {
          _values = new Dictionary<string, string>();
          if (File.Exists(Path))
            foreach (string line in File.ReadAllLines(Path))
            {
              int tab = line.IndexOf('\t');
              if (tab > 0) _values[line.Substring(0, tab)] = line.Substring(tab + 1).Replace("\\n", "\n");
            }
        }
        return _values;
      }
    }

    internal static void Unload() { _values = null; }

    public static bool HasKey(string key) { return Values.ContainsKey(key); }
    public static int GetInt(string key) { string v; int i; return Values.TryGetValue(key, out v) && int.TryParse(v, out i) ? i : 0; }
    public static void SetInt(string key, int value) { Values[key] = value.ToString(); }
    public static string GetString(string key) { string v; return Values.TryGetValue(key, out v) ? v : ""; }
    public static void SetString(string key, string value) { Values[key] = value ?? ""; }
    public static void DeleteAll() { Values.Clear(); }

    public static void Save()
    {
      List<string> lines = new List<string>();
      foreach (KeyValuePair<string, string> p in Values) lines.Add(p.Key + "\t" + p.Value.Replace("\n", "\\n"));
      File.WriteAllLines(Path, lines);
    }
  }

  /// <summary>The layer table (Unity's TagManager): the built-in layers; the project's own
  /// settings name the others.</summary>
  public struct LayerMask
  {
    public static readonly string[] Names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };

    public static int NameToLayer(string layerName) { return Array.IndexOf(Names, layerName); }
  }
}
