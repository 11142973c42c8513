/*
 * Tests smaller parts one at a time: tutorial paging, the saved language, the loading manager's
 * step order, sprite-sheet frames and playback, fades and the loading icon, Game Center table
 * parsing, the rating prompt, and the helpers PCGHelper, CircularBuffer and StateMachine. Most
 * tests drive scene objects by command and check positions, materials and flags. The loader and
 * state-machine tests instead plug in the Steps and Probe subclasses. Each only appends to a log
 * string, so the order of calls can be checked with a single compare.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

public class MiscTests : Play
{
  static float Z(string name) { return Find(name).transform.position.z; }
  static Material Mat(string name) { return Find(name).renderer.sharedMaterial; }

  [Fact]
  public void TutorialPagesMoveWithinTheirCount()
  {
    Command("send Tutorial MovePrevious");
    Frames(1);
    // Going back from the first page stays at z 0.
    Assert.Equal(0, Z("Tutorial"));
    for (int i = 0; i < 3; i++) Command("send Tutorial MoveNext");
    Frames(1);
    // Pages sit 30 apart along z. Three moves forward stop at -60 rather than -90.
    Assert.Equal(-60, Z("Tutorial"));
    Command("send Tutorial MovePrevious");
    Frames(1);
    Assert.Equal(-30, Z("Tutorial"));
  }

  [Fact]
  public void TheLanguageIsSavedAndPartsFollowIt()
  {
    Assert.True(Get<LocalizationEnforcer>("EnglishOnly").enabled);
    Assert.Equal("SignEnglish", Mat("LocalizedSign").name);
    Command("send LocalizationManager ChangeToNextLanguage");
    // Saved before each Restart so the language is read back from the prefs file.
    PlayerPrefs.Save();
    Restart();
    Assert.Equal(Language.french, LocalizationManager.Instance.CurrentLanguage);
    Assert.False(Get<LocalizationEnforcer>("EnglishOnly").enabled);
    Assert.Equal("SignFrench", Mat("LocalizedSign").name);
    Command("send LocalizationManager ChangeToNextLanguage");
    PlayerPrefs.Save();
    Restart();
    // A second change goes back to English.
    Assert.True(Get<LocalizationEnforcer>("EnglishOnly").enabled);
    Assert.Equal("SignEnglish", Mat("LocalizedSign").name);
  }

  class Steps : LoadingManagerConfig
  {
    public string Log = "";
    /// <summary>
    /// Records the step name with + or -, depending on whether LevelManager.LoadIndicator is set
    /// when the step begins, then yields once.
    /// </summary>
    IEnumerator Step(string name) { Log += name + (LevelManager.LoadIndicator ? "+ " : "- "); yield return null; }
    public override IEnumerator unloadTerrain() { return Step("uT"); }
    public override IEnumerator unloadBackground() { return Step("uB"); }
    public override IEnumerator loadTerrain() { return Step("lT"); }
    public override IEnumerator loadBackground() { return Step("lB"); }
  }

  [Fact]
  public void TheLoaderRunsUnloadThenLoadStepsWhileFlagged()
  {
    LoadingManager loader = Get<LoadingManager>("LoadingManager");
    Steps steps = new Steps();
    loader.ChangeConfig(steps);
    // ChangeConfig runs the first unload step before it returns.
    Assert.Equal("uT+ ", steps.Log);
    Frames(10);
    // The other steps follow within ten steps, unloads before loads, all with the indicator set.
    // The indicator is cleared afterwards.
    Assert.Equal("uT+ uB+ lT+ lB+ ", steps.Log);
    Assert.False(LevelManager.LoadIndicator);

    loader.ChangeConfig(new LoadWorldConfig(ShopItemWorld.jungle));
    // A world load marks the tutorial as shown and raises the indicator at once.
    Assert.True(PersistenceManager.Instance.TutorialShown);
    Assert.True(LevelManager.LoadIndicator);
    Frames(10);
    Assert.False(LevelManager.LoadIndicator);
    PersistenceManager.Instance.TutorialShown = false;
    loader.ChangeConfig(new LoadSceneConfig("Game"));
    // Loading the Game scene marks the tutorial as shown again after the test cleared it.
    Assert.True(PersistenceManager.Instance.TutorialShown);
  }

  static Vector2 Offset() { return Mat("AnimatedSprite/Pivot/Sprite").mainTextureOffset; }
  static Vector2 Tiling() { return Mat("AnimatedSprite/Pivot/Sprite").mainTextureScale; }

  [Fact]
  public void SpriteFramesFlipsAndPlay()
  {
    Command("send AnimatedSprite SetFrame 5");
    Assert.Equal(new Vector2(0.25f, 0.25f), Offset());
    Assert.Equal(new Vector2(-1, 1), Tiling());
    Command("send AnimatedSprite SetFlipX true");
    Command("send AnimatedSprite SetFlipY true");
    Command("send AnimatedSprite SetFrame 6");
    Assert.Equal(new Vector2(0.75f, 0.5f), Offset());
    // Setting both flips turns the tiling from (-1, 1) into (1, -1), and frame 6 then sits at
    // offset (0.75, 0.5).
    Assert.Equal(new Vector2(1, -1), Tiling());
    Assert.Equal(180, Find("AnimatedSprite/Pivot").transform.rotation.eulerAngles.y, 3);

    AnimatedSprite sprite = Get<AnimatedSprite>("AnimatedSprite");
    sprite.ResetFrame();
    sprite.PlayAnimation(0.2f, new int[] { 4, 5, 6, 7 }, AnimatedSpriteMode.NORMAL);
    // At 0.2 s a frame, six steps in, the offset reads (0.5, 0.25). After fifteen steps it holds
    // (0.75, 0.25) and the sprite has disabled itself.
    Frames(6);
    Assert.Equal(new Vector2(0.5f, 0.25f), Offset());
    Frames(9);
    Assert.Equal(new Vector2(0.75f, 0.25f), Offset());
    Assert.False(sprite.enabled);
    sprite.PlayAnimation(0.2f, new int[] { 4, 5, 6, 7 }, AnimatedSpriteMode.REVERSED);
    Frames(1);
    // Reversed play starts on the offset the forward run ended on and, thirteen steps later, rests
    // on (0, 0.25).
    Assert.Equal(new Vector2(0.75f, 0.25f), Offset());
    Frames(12);
    Assert.Equal(new Vector2(0, 0.25f), Offset());
  }

  static float Alpha() { return Mat("FadeInManager/Fader").color.a; }

  [Fact]
  public void FadesFollowTheirDurationAndTheIconSpins()
  {
    Command("send FadeInManager FadeIn 1");
    Frames(25);
    // The expected alphas fit 0.02 s per step. 25 steps are half of a 1 s fade. 13 steps of the
    // 0.5 s fade-out leave 1 - 0.26 / 0.5 = 0.48.
    Assert.Equal(0.5f, Alpha(), 2);
    Assert.False(Find("FadeInManager/Cover").activeSelf);
    Frames(30);
    Assert.True(Alpha() > 0.95f);
    Command("send FadeInManager FadeOut 0.5");
    Frames(13);
    Assert.Equal(0.48f, Alpha(), 2);
    Frames(20);
    Assert.True(Alpha() < 0.05f);

    Command("tap Read_purchasse1");
    Transform icon = Find("CoinShop/LoadingIcon/IconSprite").transform;
    float start = icon.localRotation.eulerAngles.y;
    Frames(3);
    // Three steps turn the icon 30 degrees about y. The compare is to three places, so the start
    // angle must not wrap past 360.
    Assert.Equal(start + 30, icon.localRotation.eulerAngles.y, 3);
  }

  [Fact]
  public void GameCenterDataReadsThePluginsTable()
  {
    GameCenterAchievement a = new GameCenterAchievement(new Hashtable { { "identifier", "kick" }, { "isHidden", true }, { "completed", false }, { "lastReportedDate", "2012-03-04T05:06:07Z" }, { "percentComplete", 42.5 } });
    Assert.Equal(new DateTime(2012, 3, 4, 5, 6, 7), a.lastReportedDate);
    // The date string becomes a DateTime, and the double 42.5 becomes a float.
    Assert.Equal(42.5f, a.percentComplete);
    Assert.True(a.isHidden);
    GameCenterAchievementMetadata m = new GameCenterAchievementMetadata(new Hashtable { { "identifier", "kick" }, { "isHidden", false }, { "maximumPoints", 10 }, { "title", "Kick" } });
    Assert.Equal(10, m.maximumPoints);
    // A key missing from the table leaves description null.
    Assert.Null(m.description);

    Hashtable score = new Hashtable { { "timestampEpochMillis", "86400000" }, { "playerID", "G:1" }, { "rank", 2 }, { "value", 300 }, { "formattedValue", "300 m" }, { "leaderboardID", "best" } };
    GameCenterScore s = new GameCenterScore(score);
    // 86400000 ms is one day after the Unix epoch.
    Assert.Equal(new DateTime(1970, 1, 2), s.date);
    Assert.Equal(300, s.value);
    Assert.True(s.isFriend);
    score["timestampEpochMillis"] = long.MaxValue.ToString();
    // A long.MaxValue timestamp must still construct a score, with the date the assert pins.
    Assert.Equal(new DateTime(1975, 11, 10), new GameCenterScore(score).date);
    Assert.False(new GameCenterPlayer(new Hashtable { { "playerId", "123" }, { "alias", "x" } }).isFriend);
    // Only the G:-prefixed id counts as a friend.
    Assert.True(new GameCenterPlayer(new Hashtable { { "playerId", "G:123" } }).isFriend);
  }

  [Fact]
  public void TheRatingPromptAsksThePlugin()
  {
    // Counts are compared with those read first, so the shared ARTCore instance need not start at
    // zero.
    int requests = ARTCore.Instance.Requests, shown = ARTCore.Instance.Shown;
    Command("send GoodRatingTool RequestTool");
    Command("send GoodRatingTool ShowTool");
    Assert.Equal(requests + 1, ARTCore.Instance.Requests);
    Assert.Equal(shown + 1, ARTCore.Instance.Shown);
  }

  class Probe : State
  {
    public string Log = "";
    public override void OnEnter() { Log += "enter "; }
    public override void OnExecute() { Log += "execute "; }
    public override void OnExit() { Log += "exit "; }
  }

  [Fact]
  public void HelpersAsWritten()
  {
    float[] offsets = { 0, 1, 19, 20 };
    PCGHelper.SparsifyOffsets(offsets, 5, 0, 20);
    // With a minimum gap of 5 over 0 to 20, the first two offsets (0 and 1) must end at least 5
    // apart, and all must stay in range.
    Assert.True(Math.Abs(offsets[1] - offsets[0]) >= 5);
    Assert.All(offsets, o => Assert.InRange(o, 0, 20));
    StringWriter log = new StringWriter();
    TextWriter console = Console.Out;
    Console.SetOut(log);
    PCGHelper.PrintFloatArray("a", new float[] { 1, -2, 3 });
    // The console is restored right after the call, so nothing else writes into log.
    Console.SetOut(console);
    Assert.Equal("a: 1, -2, 3", log.ToString().Trim());

    CircularBuffer buffer = new CircularBuffer(3);
    buffer.Push("a"); buffer.Push("b"); buffer.Push("c");
    Assert.Equal("a", buffer.Pop());
    // Slots hold a, b and c. After a is popped, Swap(1, 2) exchanges the slots holding b and c, so
    // c pops next. d then wraps into slot 0 behind b.
    buffer.Swap(1, 2);
    Assert.Equal("c", buffer.Pop());
    buffer.Push("d");
    Assert.Equal("b", buffer.Pop());
    Assert.Equal("d", buffer.Pop());
    buffer.Push("e");
    buffer.Clear();
    // Clear empties the buffer, and Pop on an empty buffer gives null.
    Assert.Null(buffer.Pop());

    GameObject go = new GameObject("Machine");
    StateMachine machine = go.AddComponent<StateMachine>();
    Probe first = go.AddComponent<Probe>(), second = go.AddComponent<Probe>();
    machine.ChangeState(first);
    machine.FixedUpdateSM();
    machine.Pause();
    machine.ChangeState(second);
    // While paused, ChangeState is held back and the step runs nothing, so first is neither exited
    // nor executed again.
    machine.FixedUpdateSM();
    Assert.Equal("enter execute ", first.Log);
    machine.Resume();
    machine.FixedUpdateSM();
    // After Resume, one step exits first, enters second and executes it, leaving only second
    // enabled.
    Assert.Equal("enter execute exit ", first.Log);
    Assert.Equal("enter execute ", second.Log);
    Assert.False(first.enabled);
    Assert.True(second.enabled);
  }
}
