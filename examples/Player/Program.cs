// The player: loads the scene and runs it on commands, one a line, from standard input or from
// the file given as argument (see README.md). PlayerPrefs are saved when it ends, as on quitting.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
  public static int Main(string[] args)
  {
    // Invariant culture makes float.Parse read "1.5" with a dot on any machine and makes Show
    // print numbers the same way; setting the thread default as well covers threads started later.
    CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
    TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
    // The scene must exist before the first command, because every lookup searches Engine.Objects.
    Scene.Load();
    string line;
    while ((line = input.ReadLine()) != null)
    {
      line = line.Trim();
      // Blank lines and lines starting with # are skipped without being echoed.
      if (line.Length == 0 || line.StartsWith("#")) continue;
      Console.WriteLine("> " + line);
      // A null separator splits on any whitespace, and RemoveEmptyEntries collapses runs of it.
      // Any exception, such as a missing word or a bad number, is printed as one "error:" line and
      // the next command still runs.
      try { Run(line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)); }
      catch (Exception e) { Console.WriteLine("error: " + e.Message); }
    }
    PlayerPrefs.Save();
    // Returns 0 even when commands failed.
    return 0;
  }

  public static void Run(string[] words)
  {
    // Empty lines never get here, so words[0] always exists; the other words are read by position,
    // and extra ones are ignored.
    switch (words[0])
    {
      case "frames": Engine.Step(int.Parse(words[1])); break;
      case "tap": Tap(Find(words[1])); break;
      case "press": Engine.Press(Point(words, 1)); break;
      case "drag": Engine.Drag(Point(words, 1)); break;
      case "release": Engine.Release(); break;
      case "move":
        Transform t = Find(words[1]).transform;
        t.position = new Vector3(float.Parse(words[2]), float.Parse(words[3]), t.position.z);
        break;
      // At most one argument is passed; without a fourth word the message is sent with null.
      case "send": Find(words[1]).SendMessage(words[2], words.Length > 3 ? Argument(words[3]) : null); break;
      case "show": Console.WriteLine(Show(Find(words[1]))); break;
      default: throw new ArgumentException("unknown command " + words[0]);
    }
  }

  /// <summary>
  /// words[i] is x and words[i + 1] is y; z is 0.
  /// </summary>
  static Vector3 Point(string[] words, int i) { return new Vector3(float.Parse(words[i]), float.Parse(words[i + 1]), 0); }

  /// <summary>A number, an object of the scene by that name, or the word itself.</summary>
  static object Argument(string word)
  {
    float f;
    // A number wins: "3" becomes the float 3 even if an object is named "3".
    if (float.TryParse(word, out f)) return f;
    GameObject go = TryFind(word);
    return go != null ? (object)go : word;
  }

  /// <summary>An object by its name or by a path from it (Shop/ItemPanel/ItemName), inactive
  /// ones too.</summary>
  public static GameObject TryFind(string name)
  {
    // Splits at the first slash only: "Shop/ItemPanel/ItemName" gives "Shop" and
    // "ItemPanel/ItemName", and Transform.Find follows the remaining slashes.
    string[] parts = name.Split(new char[] { '/' }, 2);
    foreach (GameObject go in Engine.Objects)
    {
      // If this object lacks the sub-path, the search goes on to the next object of the same name.
      if (parts.Length > 1 && go.name == parts[0])
      {
        Transform t = go.transform.Find(parts[1]);
        if (t != null) return t.gameObject;
      }
      if (parts.Length == 1 && go.name == name) return go;
    }
    return null;
  }

  public static GameObject Find(string name)
  {
    GameObject go = TryFind(name);
    if (go == null) throw new ArgumentException("no object " + name);
    return go;
  }

  static void Tap(GameObject go)
  {
    // The centre of the collider's bounds is used when there is a collider; otherwise the
    // transform's position.
    Vector3 p = go.collider != null ? go.collider.bounds.center : go.transform.position;
    Engine.Press(p);
    // The press gets a frame of its own before the release, and the last step lets the release
    // take effect before the next command.
    Engine.Step();
    Engine.Release();
    Engine.Step();
  }

  /// <summary>One line: the time, the object's active flag and transform, and what its renderer,
  /// label, body, emitter and behaviours hold.</summary>
  public static string Show(GameObject go)
  {
    Transform t = go.transform;
    StringBuilder s = new StringBuilder();
    s.AppendFormat("{0}: time {1:F2} scale {2} | active {3} | position {4} | rotation {5} | scale {6}",
      go.name, Time.time, Time.timeScale, go.activeInHierarchy, t.position, t.rotation.eulerAngles, t.localScale);
    Renderer r = go.renderer;
    if (r != null)
    {
      Material m = r.sharedMaterial;
      s.AppendFormat(" | renderer {0}", r.enabled ? "on" : "off");
      if (m != null)
      {
        s.AppendFormat(" {0} color {1} offset {2} tiling {3}", m.name, m.color, m.mainTextureOffset, m.mainTextureScale);
        // _Paint is printed when it is non-zero, and for the Ink material even at zero.
        if (m.GetFloat("_Paint") != 0 || m.name == "Ink") s.AppendFormat(" _Paint {0:F3}", m.GetFloat("_Paint"));
      }
    }
    MeshFilter mesh = go.GetComponent<MeshFilter>();
    // The shared placeholder Quad is left out, so only other meshes are listed.
    if (mesh != null && mesh.mesh != null && mesh.mesh.name != "Quad") s.AppendFormat(" | mesh {0}", mesh.mesh.name);
    SpriteText text = go.GetComponent<SpriteText>();
    if (text != null) s.AppendFormat(" | text \"{0}\"{1}", text.Text, text.IsHidden ? " hidden" : "");
    Rigidbody body = go.rigidbody;
    if (body != null) s.AppendFormat(" | body mass {0} drag {1} velocity {2}", body.mass, body.drag, body.velocity);
    // Searches children, inactive ones included, because Scene's emitter prefabs keep their
    // emitter on a "Particles" child.
    ParticleEmitter emitter = go.GetComponentInChildren<ParticleEmitter>(true);
    if (emitter != null) s.AppendFormat(" | emitter emit {0} emitted {1}", emitter.emit, emitter.emitted);
    // Children are searched, but only disabled Behaviours on this object itself are kept.
    string[] off = go.GetComponentsInChildren<Behaviour>(true).Where(b => b.gameObject == go && !b.enabled).Select(b => b.GetType().Name).ToArray();
    if (off.Length > 0) s.AppendFormat(" | disabled {0}", string.Join(", ", off));
    return s.ToString();
  }
}
