/*
 * Plays the kick by starting the clock, swinging and stopping the power gauge, and moving the
 * victim by command. It then reads HUD widgets, the stats screen and saved records. Kick shows the
 * gauge for ten steps, stops it and drops the victim at a given x, which scores the run. After a
 * stopped gauge the expected distance is the victim's x plus 2. A kick begun by
 * KickerManager.StartGame before any power gives x minus 2 instead.
 */
using UnityEngine;
using Xunit;

public class KickTests : Play
{
  /// <summary>
  /// The clock's z rotation in degrees, in eulerAngles' 0 to 360 range.
  /// </summary>
  static float ClockAngle() { return Find("HUD_clock_01").transform.localRotation.eulerAngles.z; }

  static void Kick(float victimX)
  {
    Command("send HudPower Show");
    Frames(10);
    Command("send HudPower Stop");
    Command("move Victim " + victimX + " 1");
    Frames(3);
  }

  [Fact]
  public void TheClockTurnsTheGaugesStopAndTheClockRestsAgain()
  {
    Command("tap StartButton");
    Frames(350);
    Assert.True(Find("HUD_clock_01/Pie1").activeSelf);
    Assert.False(Find("HUD_clock_01/Pie2").activeSelf);
    Assert.True(Find("HUD_clock_01/Tick").activeSelf);
    // After 350 steps the hand must sit between 290 and 300 degrees, with only the first slice
    // shown.
    Assert.InRange(ClockAngle(), 290, 300);

    Command("send HudPower Show");
    Frames(20);
    Quaternion swung = Find("HudPower/Pivot").transform.localRotation;
    Assert.NotEqual(Quaternion.identity, swung);
    Command("send HudPower Stop");
    Frames(5);
    // Stop freezes the pivot: five more steps leave it unchanged.
    Assert.Equal(swung, Find("HudPower/Pivot").transform.localRotation);
    Assert.True(Get<PebbleBunchManager>("PebbleBunchManager").enabled);
    Assert.False(CrosshairManager.Instance._hoveringPosition);

    Command("send HUD_clock_01 Hide");
    Frames(30);
    Assert.False(Find("HUD_clock_01").activeSelf);
    // Hiding must also reset the clock's rotation and scale and switch the slice off.
    Assert.Equal(Quaternion.identity, Find("HUD_clock_01").transform.localRotation);
    Assert.Equal(Vector3.one, Find("HUD_clock_01").transform.localScale);
    Assert.False(Find("HUD_clock_01/Pie1").activeSelf);
    Command("tap StartButton"); // the hidden clock gets no message

    Command("send HudPaintLevel BlinkRed");
    Frames(10);
    Assert.False(Find("HudPaintLevel/VisualPivot/Visual").activeSelf);
    // Ten steps into the blink the visual is off and its colour has no green.
    Assert.Equal(0, Find("HudPaintLevel/VisualPivot/Visual").renderer.sharedMaterial.color.g);
    Frames(200);
    Assert.True(Find("HudPaintLevel/VisualPivot/Visual").activeSelf);
    // 200 steps later the visual is back and the clock shows again. The next tap starts it, and it
    // reaches 350 to 352 degrees within 50 steps.
    Assert.True(Find("HUD_clock_01").activeSelf);
    Command("tap StartButton");
    Frames(50);
    Assert.InRange(ClockAngle(), 350, 352);
  }

  [Fact]
  public void TheRestingVictimEndsTheRunOnTheStatsScreen()
  {
    PersistenceManager.Instance.Money = 100;
    Command("send StartButton OnClick");
    Command("send HudPower Show");
    Frames(10);
    Command("send HudPower Stop");
    Command("send GameStatsManager PickPebble");
    Frames(5);
    Assert.Equal("1", Text("WidgetPebbles/pebbles"));
    Frames(20); // while the first pickup's animation runs
    Command("send GameStatsManager PickPebble");
    Frames(5);
    Assert.Equal("2", Text("WidgetPebbles/pebbles"));
    Command("move Victim 1 1");
    Frames(1);
    // With the victim at (1, 1), the speedometer needle must rest near 297 degrees.
    Assert.InRange(Find("WidgetSpeedometer/speedometer/_pivot").transform.localRotation.eulerAngles.z, 296.5f, 297.5f);
    Command("move Victim 50 3");
    Frames(1);
    // Victim at x 50 after a stopped gauge gives 50 + 2 = 52 feet, shown to two places and already
    // the best.
    Assert.Equal("52.00 ft.", Text("WidgetDistance/distance"));
    Assert.Equal("Best: 52.00 ft.", Text("WidgetBestDistance/best"));

    Frames(600);
    Assert.Equal(0, Find("StatsScreen/Distance").transform.localPosition.x);
    Assert.Equal("52", Text("StatsScreen/Distance/Counter"));
    // Height 3 is the victim's last y. The pebble total of 102 is the 100 coins plus the 2
    // pebbles.
    Assert.Equal("3", Text("StatsScreen/Height/Counter"));
    Assert.Equal("2450", Text("StatsScreen/Speed/Counter"));
    Assert.Equal("2", Text("StatsScreen/Pebbles/Counter"));
    Assert.Equal("2", Text("StatsScreen/Total/Counter"));
    Assert.Equal("102", Text("StatsScreen/Pebbles_Total/Counter"));
    Assert.Equal("StampEnglish1", Get<MeshFilter>("Stamp").mesh.name);

    // No PlayerPrefs.Save is called, so the coins and best distance must have been written to the
    // prefs file by the run itself.
    Restart();
    Assert.Equal(102, PersistenceManager.Instance.Money);
    Assert.Equal(52, PersistenceManager.Instance.BestDistance);
  }

  [Fact]
  public void TheKickStartsOnceFromWhereItsPowerSaysAndScoresOnce()
  {
    Command("send StartButton OnClick");
    Frames(100);
    float angle = ClockAngle();
    Command("send StartButton OnClick");
    Frames(1);
    // A second click must not restart the clock: one step later the angle is the same or at most
    // half a degree lower.
    Assert.InRange(ClockAngle(), angle - 0.5f, angle);

    // No power yet: the kick starts from the impact trigger (x 2); the gauge's kick comes too late.
    Command("send KickerManager StartGame");
    Kick(50);
    // The impact trigger at x 2 gives 50 - 2 = 48.
    Assert.Equal(48, GameStatsManager.Instance.Distance);
    Assert.Equal(48, PersistenceManager.Instance.BestDistance);

    Command("move Victim 100 1");
    Frames(3);
    // Moving the victim on after the score must change neither the distance nor the record.
    Assert.Equal(48, GameStatsManager.Instance.Distance);
    Assert.Equal(48, PersistenceManager.Instance.BestDistance);
  }

  [Fact]
  public void RecordsKeepTheBetterScore()
  {
    Command("send StartButton OnClick");
    Kick(50);
    Restart();
    Command("send StartButton OnClick");
    Kick(30);
    // 30 + 2 = 32 is worse than the saved 52, which must survive the restart.
    Assert.Equal(32, GameStatsManager.Instance.Distance);
    Restart();
    Assert.Equal(52, PersistenceManager.Instance.BestDistance);

    PersistentRecord fastest = new PersistentRecord("fastest", RecordSorting.lowerIsBetter);
    fastest.SaveRecord(40);
    // The record is stored as a PlayerPrefs int under its own name.
    Assert.Equal(40, PlayerPrefs.GetInt("fastest"));
    fastest.SaveRecord(50);
    // With lowerIsBetter, 50 is rejected after 40, while -5 replaces it, so negatives are
    // accepted.
    Assert.Equal(40, PlayerPrefs.GetInt("fastest"));
    fastest.SaveRecord(-5);
    Assert.Equal(-5, PlayerPrefs.GetInt("fastest"));
  }
}
