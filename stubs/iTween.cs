// Stand-in for the iTween plugin: ScaleTo, MoveBy, MoveFrom and FadeTo really tween the object
// over their time (on Time.deltaTime) with the named ease; Hash builds their argument table.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
  public enum EaseType { linear, easeOutSine, easeOutExpo }

  private enum Kind { scale, move, fade }

  private Kind _kind;
  private Vector3 _from, _to;
  private float _time, _delay, _elapsed;
  private EaseType _ease;

  public static Hashtable Hash(params object[] args)
  {
    Hashtable table = new Hashtable();
    for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
    return table;
  }

  public static void ScaleTo(GameObject target, Hashtable args)
  {
    Vector3 to = args.ContainsKey("scale") ? (Vector3)args["scale"] : target.transform.localScale;
    Launch(target, args, Kind.scale, target.transform.localScale, Axes(args, to));
  }

  public static void MoveBy(GameObject target, Hashtable args)
  {
    Vector3 from = target.transform.localPosition;
    // MoveBy in this stub needs the amount key and ignores x, y and z. iTween's MoveBy also
    // accepts those three separately.
    Launch(target, args, Kind.move, from, from + (Vector3)args["amount"]);
  }

  /// <summary>Puts the object at the given place ("from", or the x/y/z given) and moves it back
  /// to where it was, or to "to" when given.</summary>
  public static void MoveFrom(GameObject target, Hashtable args)
  {
    Vector3 here = target.transform.localPosition;
    Vector3 from = args.ContainsKey("from") ? (Vector3)args["from"] : Axes(args, here);
    Vector3 to = args.ContainsKey("to") ? (Vector3)args["to"] : here;
    target.transform.localPosition = from;
    Launch(target, args, Kind.move, from, to);
  }

  public static void FadeTo(GameObject target, Hashtable args)
  {
    Renderer r = target.renderer;
    float a = r != null ? r.material.color.a : 1;
    Launch(target, args, Kind.fade, new Vector3(a, 0, 0), new Vector3(System.Convert.ToSingle(args["alpha"]), 0, 0));
  }

  private static Vector3 Axes(Hashtable args, Vector3 v)
  {
    if (args.ContainsKey("x")) v.x = System.Convert.ToSingle(args["x"]);
    if (args.ContainsKey("y")) v.y = System.Convert.ToSingle(args["y"]);
    if (args.ContainsKey("z")) v.z = System.Convert.ToSingle(args["z"]);
    return v;
  }

  private static void Launch(GameObject target, Hashtable args, Kind kind, Vector3 from, Vector3 to)
  {
    iTween tween = target.AddComponent<iTween>();
    tween._kind = kind;
    tween._from = from;
    tween._to = to;
    tween._time = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f;
    tween._delay = args.ContainsKey("delay") ? System.Convert.ToSingle(args["delay"]) : 0f;
    // Only time, delay and easetype are read here, and only three ease types exist. Other keys
    // that iTween honours, such as oncomplete, looptype or speed, are ignored by this stub, so no
    // completion callback is ever sent.
    tween._ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.easeOutExpo;
  }

  private void Update()
  {
    _elapsed += Time.deltaTime;
    float t = Mathf.Clamp01((_elapsed - _delay) / _time);
    if (_elapsed < _delay) return;
    float e = _ease == EaseType.linear ? t : _ease == EaseType.easeOutSine ? Mathf.Sin(t * Mathf.PI / 2) : (t >= 1 ? 1 : 1 - (float)System.Math.Pow(2, -10 * t));
    Vector3 v = _from + (_to - _from) * e;
    if (_kind == Kind.scale) transform.localScale = v;
    else if (_kind == Kind.move) transform.localPosition = v;
    else
      foreach (Renderer r in GetComponentsInChildren<Renderer>(true))
      {
        Color c = r.material.color;
        c.a = v.x;
        r.material.color = c;
      }
    if (t >= 1) Destroy(this);
  }
}
