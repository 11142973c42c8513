/*
 * Drives the game through console commands and direct manager calls, steps whole frames, then
 * asserts on engine state such as the time scale, particle counts, object positions and private
 * manager lists. The first two tests cover pausing, slowdown and freezing time, the next two cover
 * effects and line bursts, then the killer plant and a projectile's pick-up, throw and break. The
 * static helpers at the top are shared: they look objects up by path and read values the tests
 * compare.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class TimeTests : Play
{
  /// <summary>
  /// The tests expect -1 while paused and 0 once resumed, with 30 frames given for each change.
  /// </summary>
  static float MenuZ() { return Find("PauseMenu").transform.localPosition.z; }
  /// <summary>
  /// Reads how many particles the Particles child of a named effect clone under SpecialFXManager
  /// has sent out.
  /// </summary>
  static int Emitted(string name) { return Find("SpecialFXManager/" + name + "(Clone)/Particles").GetComponent<ParticleEmitter>().emitted; }
  /// <summary>
  /// Reads a private instance field of the ProjectileManager singleton by reflection, so the field
  /// name must match exactly and its value must be castable to IEnumerable&lt;T&gt;.
  /// </summary>
  static IEnumerable<T> ManagerList<T>(string field) { return (IEnumerable<T>)typeof(ProjectileManager).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ProjectileManager.Instance); }

  /// <summary>
  /// Presses at x 0, drags one unit right per frame up to x points-1, then releases, and returns
  /// the first Line found among all objects.
  /// </summary>
  static Line DrawLine(int points)
  {
    Command("press 0 15");
    Frames(1);
    for (int i = 1; i < points; i++) { Command("drag " + i + " 15"); Frames(1); }
    Command("release");
    Frames(1);
    return Engine.Objects.Select(g => g.GetComponent<Line>()).First(l => l != null);
  }

  [Fact]
  public void PauseSlowdownAndFreezeStopAndSlowTime()
  {
    // A paused game must not advance Time.time at all, so it is compared for equality with the
    // value read before pausing.
    float start = Time.time;
    Command("send PauseManager Pause");
    Frames(30);
    Assert.Equal(0f, Time.timeScale);
    Assert.Equal(start, Time.time);
    Assert.Equal(-1, MenuZ(), 3);
    Command("send PauseManager Resume");
    Frames(30);
    Assert.Equal(1f, Time.timeScale);
    Assert.Equal(0, MenuZ(), 3);

    // The fixed step follows the time scale: 0.02 at scale 1 becomes 0.01 at scale 0.5, and both
    // are back to normal twelve frames later.
    SlowdownManager.Instance.Slowdown(0.1f, 0.5f);
    Frames(1);
    Assert.Equal(0.5f, Time.timeScale);
    Assert.Equal(0.01f, Time.fixedDeltaTime, 4);
    Frames(11);
    Assert.Equal(1f, Time.timeScale);
    Assert.Equal(0.02f, Time.fixedDeltaTime, 4);

    // The freeze holds the scale at 0 through frame 26 and releases it by frame 28, and the
    // crosshair hover flag is set only while it lasts.
    Command("send HudPaintLevel FreezeTime 0.5");
    Frames(2);
    Assert.Equal(0f, Time.timeScale);
    Assert.True(CrosshairManager.Instance._hoveringTime);
    Frames(24);
    Assert.Equal(0f, Time.timeScale);
    Frames(2);
    Assert.Equal(1f, Time.timeScale);
    Assert.False(CrosshairManager.Instance._hoveringTime);
  }

  [Fact]
  public void ASecondPauseDoesNothingAndSlowdownsDoNotStack()
  {
    Command("send PauseManager Pause");
    Frames(30);
    Command("send PauseManager Pause");
    Frames(30);
    Assert.Equal(-1, MenuZ(), 3);
    Command("send PauseManager Resume");
    Frames(30);
    Command("send PauseManager Resume");
    Frames(30);
    Assert.Equal(0, MenuZ(), 3);

    // Two slowdowns sent without a frame between them leave the first one in force instead of
    // swapping or multiplying it.
    Command("send SlowdownManager Slowdown 0.5");
    Command("send SlowdownManager Slowdown 0.25");
    Assert.Equal(0.5f, Time.timeScale);
    Assert.Equal(0.01f, Time.fixedDeltaTime, 4);
  }

  [Fact]
  public void EffectsEmitFollowTheirCreatureAndTheLineBurstsWithAWord()
  {
    // The footstep effect is placed 0.1 above the given point.
    SpecialFXManager.Instance.PlayFootStepFX(new Vector3(3, 0, 0), "Grass");
    Assert.Equal(1, Emitted("footStepGrassFX"));
    Assert.Equal(new Vector3(3, 0.1f, 0), Find("SpecialFXManager/footStepGrassFX(Clone)").transform.position);
    SpecialFXManager.Instance.PlayBreakFX(Vector3.zero, BreakableMaterial.volcanicRock);
    Assert.Equal(1, Emitted("breakVolcanicRockFX"));

    // The bubble must track Caveman: after moving it to (7, 5) one frame later, the bubble is
    // there too.
    Command("send SpecialFXManager StartBubbleEffect Caveman");
    Command("move Caveman 7 5");
    Frames(1);
    Assert.Equal(new Vector3(7, 5, 0), Find("bubbleEffectPrefab(Clone)").transform.position);
    Command("send SpecialFXManager StopBubbleEffect");
    Frames(1);
    Assert.Null(Program.TryFind("bubbleEffectPrefab(Clone)"));

    Line line = DrawLine(4);
    Command("send LineExplosionManager ExplodeLine " + line.name);
    Frames(1);
    GameObject[] bursts = Engine.Objects.Where(g => g.name == "lineExplosion1(Clone)(Clone)").ToArray();
    // Of the bursts, the first five are expected active and the sixth inactive; burst 2 sits at
    // the x of the line's third point.
    Assert.Equal(new[] { true, true, true, true, true, false }, bursts.Take(6).Select(b => b.activeSelf));
    Assert.Equal(line.GetFirstPoint().GetNext().GetNext().transform.position.x, bursts[2].transform.position.x);
    Assert.True(bursts[0].particleEmitter.emit);
    // The word scales up to one in 15 frames; by frame 26 emission has stopped, by 76 the burst is
    // inactive, and by 91 the word sits at x 2, fully faded.
    Transform word = Find("FuckYeahManager/Kaboom(Clone)").transform;
    Assert.True(word.gameObject.activeSelf);
    Frames(15);
    Assert.Equal(Vector3.one, word.localScale);
    Frames(11);
    Assert.False(bursts[0].particleEmitter.emit);
    Frames(50);
    Assert.False(bursts[0].activeSelf);
    Frames(15);
    Assert.Equal(2, word.localPosition.x, 3);
    Assert.Equal(0, word.renderer.material.color.a);
  }

  [Fact]
  public void UnknownTagsEmitNothingPickupsTakeTurnsAndThe17thBurstReusesSlot0()
  {
    SpecialFXManager fx = SpecialFXManager.Instance;
    fx.PlayLandFX(Vector3.zero, "Sand");
    fx.PlayFootStepFX(Vector3.zero, "Untagged");
    fx.PlayStompLandFX(Vector3.zero, "Lava");
    fx.PlayBreakFX(Vector3.zero, BreakableMaterial.wood);
    // Unknown surface tags and an unhandled material must leave every emitter in the scene at
    // zero.
    Assert.DoesNotContain(Engine.Objects.Select(g => g.GetComponent<ParticleEmitter>()), e => e != null && e.emitted > 0);
    // Four pickups rotate through three emitters, 1, 2, 3 then 1 again, so the first emitter
    // counts 2.
    for (int i = 0; i < 4; i++) fx.PlayPickupJellyBeanFX(Vector3.zero);
    Assert.Equal(new[] { 2, 1, 1 }, new[] { 1, 2, 3 }.Select(i => Emitted("pickupJellyBean" + i)));

    Line line = DrawLine(18);
    Command("send LineExplosionManager ExplodeLine " + line.name);
    Frames(1);
    LinePoint p = line.GetFirstPoint();
    for (int i = 0; i < 16; i++) p = p.GetNext();
    GameObject[] bursts = Engine.Objects.Where(g => g.name == "lineExplosion1(Clone)(Clone)").ToArray();
    // An 18-point line yields only 16 bursts; burst 0 ends up at the 17th point, reached after 16
    // GetNext steps.
    Assert.Equal(16, bursts.Length);
    Assert.Equal(p.transform.position.x, bursts[0].transform.position.x);
  }

  [Fact]
  public void ThePlantEatsTheVictimThatEntersItsMouth()
  {
    Assert.False(Find("KillerPlant/Spike1").activeSelf);
    Assert.False(Find("KillerPlant/Spike2").activeSelf);
    // Moving the victim into the mouth starts the chomp and turns the mouth into a solid collider;
    // the victim's head fades and it is gone within 81 frames.
    Command("move KickerManager/Victim 30 2");
    Frames(1);
    Assert.True(Get<AudioSource>("KillerPlant/ChompSound").isPlaying);
    Assert.False(Get<Collider>("KillerPlant/Body/Head/Mouth").isTrigger);
    Frames(10);
    Assert.InRange(Get<Renderer>("KickerManager/Victim/Head").material.color.a, 0.3f, 0.6f);
    Frames(70);
    Assert.Null(Program.TryFind("KickerManager/Victim"));
  }

  [Fact]
  public void ANullObjectInTheMouthIsIgnored()
  {
    // Sent with no argument, the trigger gets no object and must leave the sound, the mouth and
    // the victim untouched.
    Command("send KillerPlant OnMouthTrigger");
    Frames(60);
    Assert.False(Get<AudioSource>("KillerPlant/ChompSound").isPlaying);
    Assert.True(Get<Collider>("KillerPlant/Body/Head/Mouth").isTrigger);
    Assert.NotNull(Program.TryFind("KickerManager/Victim"));
  }

  [Fact]
  public void APickedUpPropIsThrownWithItsBodyAndLeavesTheListWhenBroken()
  {
    Projectile rock = Get<Projectile>("Projectile");
    CreatureController caveman = Get<CreatureController>("Caveman");
    Assert.Contains(rock, ManagerList<Projectile>("_projectiles"));
    Assert.Equal(new[] { caveman }, ManagerList<CreatureController>("_creatures"));

    Command("send Projectile OnPickedUp Caveman");
    Frames(1);
    Assert.Null(rock.rigidbody);
    Assert.False(Find("Projectile/collider").activeSelf);

    // Throwing gives the rock a new body with mass 3, drag 0.5 and the given velocity, and stops
    // it colliding with its thrower.
    rock.OnThrow(caveman, new Vector3(4, 2, 0));
    Frames(1);
    Assert.Equal(3, rock.rigidbody.mass);
    Assert.Equal(0.5f, rock.rigidbody.drag);
    Assert.Equal(new Vector3(4, 2, 0), rock.rigidbody.velocity);
    Assert.True(Find("Projectile/collider").activeSelf);
    Assert.True(Physics.GetIgnoreCollision(rock.collider, caveman.collider));

    Command("send Projectile OnBreak Caveman");
    Frames(1);
    Assert.DoesNotContain(rock, ManagerList<Projectile>("_projectiles"));
  }
}
