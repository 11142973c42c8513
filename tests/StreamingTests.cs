using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class StreamingTests : Play
{
  static IEnumerable<GameObject> Pieces(bool active)
  {
    return Engine.Objects.Where(g => g.activeSelf == active && g.GetComponent<RecyclableObjectController>() != null);
  }

  /// <summary>Moves the game camera on by step, a frame each time; returns the x of every piece
  /// seen out, by name (the spawners only move forward, so each x is one spawn). A piece stays
  /// where it spawned while it is out.</summary>
  static Dictionary<string, SortedSet<float>> Advance(int step, int steps)
  {
    Dictionary<string, SortedSet<float>> spawns = new Dictionary<string, SortedSet<float>>();
    int x = (int)Find("GameCamera").transform.position.x;
    for (int i = 0; i < steps; i++)
    {
      Dictionary<GameObject, Vector3> spawned = Pieces(true).ToDictionary(g => g, g => g.transform.position);
      Command("move GameCamera " + (x += step) + " 8");
      Frames(1);
      foreach (GameObject go in Pieces(true).Where(spawned.ContainsKey)) Assert.Equal(spawned[go], go.transform.position);
      foreach (GameObject go in Pieces(true))
      {
        if (!spawns.ContainsKey(go.name)) spawns[go.name] = new SortedSet<float>();
        spawns[go.name].Add(go.transform.position.x);
      }
    }
    return spawns;
  }

  [Fact]
  public void AdvancingTheCameraSpawnsPiecesAheadOnTheGroundAndRecyclesThem()
  {
    Command("move Floor 40 3");
    Command("send PebbleBunchManager StartGame");
    Command("move GameCamera 13 8");
    Frames(1);
    Assert.Equal(new Vector3(53, 0, 0), Find("Ground(Clone)").transform.position);
    foreach (System.Type type in new[] { typeof(PropsController), typeof(PebbleBunchController), typeof(ActorController) })
      Assert.Equal(new Vector3(53, 3, 0), Pieces(true).Single(g => g.GetComponent(type) != null).transform.position);
    Assert.Equal(new Vector3(53, 6, 0), Pieces(true).Single(g => g.name.StartsWith("Powerup_")).transform.position);

    Advance(13, 29);
    // Camera at 390: every piece 20 behind it is back in its pool, and the first copies (made
    // for the pools at the start) came out again further on.
    Assert.DoesNotContain(Pieces(true), g => g.transform.position.x < 370);
    foreach (string name in new[] { "Ground(Clone)", "PebbleBunch(Clone)" })
      Assert.True(Find(name).transform.position.x > 53, name);
  }

  [Fact]
  public void SpawnGapsKeepTheirLengthWhateverTheStep()
  {
    Command("send PebbleBunchManager StartGame");
    Dictionary<string, SortedSet<float>> spawns = Advance(7, 43);
    // A 30 gap less the overshoot: the n-th spawn comes at the first step past 30 n.
    float[] thirty = Enumerable.Range(0, 11).Select(n => 40f + 7 * (30 * n / 7 + 1)).ToArray();
    Assert.Equal(thirty, spawns["Ground(Clone)"]);
    Assert.Equal(thirty, spawns["PebbleBunch(Clone)"]);
    Assert.Equal(thirty, new SortedSet<float>(spawns.Where(p => p.Key.StartsWith("Powerup_")).SelectMany(p => p.Value)));
    // Props 10 +- 2 apart, actors 24 to 72: over 301 units.
    Assert.InRange(Count(spawns, "Tree", "Bush"), 301 / 12, 301 / 8 + 1);
    Assert.InRange(Count(spawns, "Mushroom", "Viper", "BreakableRock"), 301 / 72, 301 / 24 + 1);
  }

  static int Count(Dictionary<string, SortedSet<float>> spawns, params string[] names)
  {
    return names.Sum(n => spawns.ContainsKey(n + "(Clone)") ? spawns[n + "(Clone)"].Count : 0);
  }

  [Fact]
  public void FrozenPiecesAreReusedBeforeNewCopies()
  {
    Command("send PebbleBunchManager StartGame");
    for (int i = 0; i < 150; i++)
    {
      Dictionary<string, int> copies = Engine.Objects.GroupBy(g => g.name).ToDictionary(g => g.Key, g => g.Count());
      string[] frozen = Pieces(false).Select(g => g.name).Distinct().ToArray();
      Advance(7, 1);
      foreach (string name in frozen)
        Assert.True(copies[name] == Engine.Objects.Count(g => g.name == name), name + " copied with one frozen, step " + i);
    }
  }

  [Fact]
  public void PicksFollowTheFrequencies()
  {
    WeightedRandom weights = new WeightedRandom(3);
    weights.SetWeight(0, 3 / 7f);
    weights.SetWeight(1, 4 / 7f);
    int[] picks = new int[3];
    for (int i = 0; i < 7000; i++) picks[weights.GetIndex()]++;
    Assert.Equal(0, picks[2]);
    Assert.InRange(picks[0], 2700, 3300);
    weights.SetWeight(0, 0);
    for (int i = 0; i < 100; i++) Assert.Equal(1, weights.GetIndex());

    // With no weight at all, every index comes evenly.
    weights = new WeightedRandom(3);
    picks = new int[3];
    for (int i = 0; i < 3000; i++) picks[weights.GetIndex()]++;
    Assert.All(picks, n => Assert.InRange(n, 850, 1150));

    // The props and actors weigh 0 each, so each of them comes; the five power-ups weigh 4 each.
    Dictionary<string, SortedSet<float>> spawns = Advance(10, 100);
    foreach (string name in new[] { "Tree", "Bush", "Mushroom", "Viper", "BreakableRock" })
      Assert.Contains(name + "(Clone)", spawns.Keys);
    Assert.Equal(5, spawns.Keys.Count(k => k.StartsWith("Powerup_")));
  }
}
