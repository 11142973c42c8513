using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the player's scene afresh, with empty PlayerPrefs in a file of its own,
/// and drives it the way the player's commands do.</summary>
public abstract class Play : IDisposable
{
  protected readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

  protected Play()
  {
    Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", PrefsFile);
    Quit();
    PlayerPrefs.DeleteAll();
    Restart();
  }

  /// <summary>Quits and loads the scene again; PlayerPrefs come back from their file.</summary>
  protected void Restart()
  {
    Quit();
    Scene.Load();
    Engine.Step();
  }

  private static void Quit() { Engine.Reset(); }

  protected static GameObject Find(string name) { return Program.Find(name); }
  protected static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }
  protected static void Frames(int n) { Engine.Step(n); }
  protected static void Command(string line) { Program.Run(line.Split(' ')); }
  protected static string Text(string name) { return Get<SpriteText>(name).Text; }

  public void Dispose()
  {
    Assert.Empty(Engine.Errors);
    Engine.Reset();
    File.Delete(PrefsFile);
  }
}
