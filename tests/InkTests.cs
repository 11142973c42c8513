/*
 * Draws ink lines and picks up power-ups by sending pointer, move and message commands, then
 * checks the resulting Line objects, their point chains and the ink gauge. Lines are found by
 * scanning every engine object for a Line component, and points by walking each line's linked
 * LinePoint chain. Ink is read from the _Paint float, either on the gauge's shared material or on
 * the drawing manager's line material. Expected gauge values are built from a spend of 0.002 and a
 * refill of 0.0004 per step.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Ink lines and power-up pickup, driven like the player.</summary>
public class InkTests : Play
{
  static float Gauge() { return Get<Renderer>("InkGauge").sharedMaterial.GetFloat("_Paint"); }
  static float Ink() { return LineDrawingManager.Instance._lineMaterial.GetFloat("_Paint"); }
  static Line[] Lines() { return Engine.Objects.Select(go => go.GetComponent<Line>()).Where(l => l != null).ToArray(); }

  static LinePoint[] Chain(Line line)
  {
    List<LinePoint> points = new List<LinePoint>();
    // Follows GetNext while the point converts to true under Unity's object bool rule, so the walk
    // stops at a null or destroyed point.
    for (LinePoint p = line.GetFirstPoint(); p; p = p.GetNext()) points.Add(p);
    return points.ToArray();
  }

  static Vector3[] Points(Line line) { return Chain(line).Select(p => p.transform.position).ToArray(); }

  [Fact]
  public void DrawingLaysPointsUnderThePointerAndSpendsInkThatRefillsOnRelease()
  {
    Command("press 10 12"); Frames(3);
    Command("drag 14 13"); Frames(3);
    Command("drag 18 11"); Frames(3);
    float drawn = Gauge();
    Command("release"); Frames(20);

    Vector3[] points = Points(Lines().Single());
    // The first and last points must lie exactly under the press and the final drag.
    Assert.True(points[0] == new Vector3(10, 12, 0) && points.Last() == new Vector3(18, 11, 0));
    Assert.Contains(new Vector3(14, 13, 0), points);
    // Expects 1 - 8 × 0.002 = 0.984 while the stroke is still held, to four places.
    Assert.Equal(1 - 8 * 0.002f, drawn, 4);
    // Twenty steps after release: one more spend of 0.002 and eighteen refills of 0.0004, so 0.984
    // - 0.002 + 0.0072 = 0.9892.
    Assert.Equal(drawn - 0.002f + 18 * 0.0004f, Gauge(), 4);
  }

  [Fact]
  public void EmptyInkEndsTheStrokeAndBlocksDrawingUntilItRefills()
  {
    Command("press 0 8"); Frames(480); // on the caveman: ink drains, no point is laid
    Assert.Empty(Lines());
    Command("drag 12 12"); Frames(30);
    Line line = Lines().Single();
    int count = Points(line).Length;
    // The drag lays points until the tank runs out: more than two points, and a gauge at or below
    // 0.01.
    Assert.True(Gauge() <= 0.01f && count > 2);

    Command("drag 16 12"); Frames(10);
    // With the tank empty, a further drag neither adds points nor starts a second line.
    Assert.Equal(count, Points(line).Length);
    Assert.Single(Lines());

    Command("release"); Frames(2);
    float empty = Gauge();
    Frames(10); // released: the empty tank refills
    // Ten refill steps give empty + 0.004.
    Assert.Equal(empty + 10 * 0.0004f, Gauge(), 4);
    Command("send LineDrawingManager OnEggCollected 6");
    // The egg message adds 0.25 at once, with no step in between.
    Assert.Equal(empty + 10 * 0.0004f + 0.25f, Gauge(), 4);
    Command("press 16 12"); Frames(3);
    // Once refilled, a new press starts a second line.
    Assert.Equal(2, Lines().Length);
  }

  [Fact]
  public void ATerrainPointEndsTheStrokeAndALineReachingTerrainIsDestroyed()
  {
    Command("press 10 12"); Frames(3);
    Command("drag 12 -3"); Frames(3);
    Line ended = Lines().Single();
    // Dragging below ground at y -3 ends the stroke at once: every point is still the press point.
    Assert.True(Points(ended).All(p => p == new Vector3(10, 12, 0)));
    Command("drag 14 12"); Frames(3);
    Line[] before = Lines();
    // Dragging on afterwards opens a second line without a new press.
    Assert.Equal(2, before.Length);
    string[] names = before.SelectMany(Chain).Select(p => p.name).ToArray();
    // Point names must be unique across both lines' chains.
    Assert.Equal(names.Length, names.Distinct().Count());
    Command("release"); Frames(2);

    Command("press 20 12"); Frames(3);
    Assert.Equal(3, Lines().Length);
    // This third stroke reaches y 0.5. After release it must be destroyed, leaving exactly the
    // earlier two lines in the same order.
    Command("drag 21 0.5"); Frames(3);
    Command("release"); Frames(3);
    Assert.Equal(before, Lines());
  }

  [Fact]
  public void AnotherCharacterDrawsNothing()
  {
    GameCharacter.cavegirl.GetSetting().Unlock();
    PersistenceManager.Instance.Character = GameCharacter.cavegirl;
    // Saved first so the chosen character survives the restart.
    PlayerPrefs.Save();
    Restart();
    Frames(2);
    float ink = Gauge();
    Command("press 10 12"); Frames(3);
    Command("drag 14 12"); Frames(3);
    Command("release"); Frames(2);
    Assert.Empty(Lines());
    // No line is drawn and no ink is spent.
    Assert.Equal(ink, Gauge());
  }

  [Fact]
  public void TakingEachPowerupStartsItsEffectAndPoolsThePiece()
  {
    Transform caveman = Find("Caveman").transform;
    Command("press 0 8"); Frames(200); // on the caveman: ink drains, no point is laid
    Command("release"); Frames(1);
    Dictionary<ShopItemPowerup, GameObject> taken = new Dictionary<ShopItemPowerup, GameObject>();
    bool full = false;
    // Walks the camera right in steps of 30 until all five kinds are taken, giving up at x 3000.
    // Each position must show exactly one active power-up, because Single throws on none or
    // several.
    for (int x = 8; taken.Count < 5 && x < 3000; x += 30)
    {
      Command("move GameCamera " + x + " 8"); Frames(1);
      PowerupController piece = Engine.Objects.Where(go => go.activeSelf).Select(go => go.GetComponent<PowerupController>()).Single(p => p != null);
      ShopItemPowerup kind = piece._shopItemPowerup;
      float ink = Ink();
      // The caveman is placed 40 past the camera at y 3 to touch the piece, which must then be
      // inactive.
      Command("move Caveman " + (x + 40) + " 3"); Frames(2);
      Assert.False(piece.gameObject.activeSelf);
      bool again = taken.ContainsKey(kind);
      // A kind met again must come back as the very same object, reused rather than newly made.
      if (again) Assert.Same(taken[kind], piece.gameObject);
      taken[kind] = piece.gameObject;
      if (kind == ShopItemPowerup.egg)
      {
        Assert.Equal(System.Math.Min(1, ink + 0.25f), Ink(), 0.002); // and two steps of refill
        // full latches once any egg has left the tank at exactly 1, and the egg effect must be
        // showing exactly when it has.
        full |= Ink() == 1;
        Assert.Equal(full, Find("GameManager/EggEffect").activeSelf);
      }
      else if (again) { Frames(105); continue; } // a clock taken again freezes time again
      else if (kind == ShopItemPowerup.clock)
      {
        Assert.Equal(0, Time.timeScale);
        // Time stays frozen through 95 steps and runs again by 105.
        Frames(95);
        Assert.Equal(0, Time.timeScale);
        Frames(10);
        Assert.Equal(1, Time.timeScale);
        // The regular ink is back: drawing works again.
        Assert.NotSame(LineDrawingManager.Instance._lineFreeInkMaterial, LineDrawingManager.Instance._lineMaterial);
        int lines = Engine.Objects.Count(g => g.GetComponent<Line>() != null);
        Command("press 12 12"); Frames(3); Command("release"); Frames(1);
        Assert.True(Engine.Objects.Count(g => g.GetComponent<Line>() != null) > lines);
      }
      else Assert.True(Find(kind + "EffectPrefab(Clone)").transform.position == caveman.position);
    }
    Assert.True(full);
    Assert.Equal(5, taken.Count);
  }
}
