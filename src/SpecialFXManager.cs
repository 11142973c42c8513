/*
 * Plays particle bursts and attaches power-up effects. An EmitterController makes one live copy of
 * an FX prefab under the manager and collects its particle emitters. On each call it moves that
 * copy to the given position and fires every emitter once. SpecialFXManager.Init builds one
 * controller per prefab field, and the Play methods pick a controller by surface tag or material
 * key. The Start and Stop effect methods work differently: they instantiate a new effect object,
 * add the effect component, point it at the creature, and destroy it on Stop.
 */
using UnityEngine;
using System.Collections.Generic;

public class EmitterController
{
  private Transform _prefab;
  private Transform _spawn;
  private List<ParticleEmitter> _emitters;

  public EmitterController(Transform t)
  {
    _prefab = t;
    // One copy is instantiated at the origin and reused for every burst. It is parented to the
    // manager's transform, so SpecialFXManager.Instance must already exist, as it does when the
    // controllers are built from Init.
    _spawn = GameObject.Instantiate(_prefab, Vector3.zero, Quaternion.identity) as Transform;
    _spawn.parent = SpecialFXManager.Instance.transform;
    _emitters = new List<ParticleEmitter>();

    // The emitter list is filled once here. Emitters added to the copy later are never fired.
    FindAllEmitters(_spawn);
  }

  private void FindAllEmitters(Transform t)
  {
    // The search is recursive. A transform whose renderer is a ParticleRenderer counts as one
    // emitter, and its children are not searched. Any other transform has every child visited.
    if (t.renderer != null && t.renderer is ParticleRenderer)
    {
      _emitters.Add(t.GetComponent<ParticleEmitter>());
    }
    else
    {
      for (int i = 0, imax = t.childCount; i < imax; ++i)
      {
        FindAllEmitters(t.GetChild(i));
      }
    }
  }

  public void Emit(Vector3 position)
  {
    // The copy is moved before the emitters fire. Its rotation is left as an earlier
    // EmitWithRotation set it.
    _spawn.position = position;
    for (int i = 0, imax = _emitters.Count; i < imax; ++i)
    {
      _emitters[i].Emit();
    }
  }

  public void EmitWithRotation(Vector3 position, Quaternion rotation)
  {
    // Both position and rotation are set before firing, and the rotation stays on the shared copy
    // for later Emit calls.
    _spawn.position = position;
    _spawn.rotation = rotation;
    for (int i = 0, imax = _emitters.Count; i < imax; ++i)
    {
      _emitters[i].Emit();
    }
  }
}

public class SpecialFXManager : Singleton<SpecialFXManager>
{
  public Transform _footStepDustFX;
  private EmitterController _footStepDust;
  public Transform _footStepGrassFX;
  private EmitterController _footStepGrass;
  public Transform _footStepRockFX;
  private EmitterController _footStepRock;
  public Transform _footStepWaterFX;
  private EmitterController _footStepWater;

  public Transform _skidFX;
  private EmitterController _skid;

  public Transform _landDustFX;
  private EmitterController _landDust;
  public Transform _landGrassFX;
  private EmitterController _landGrass;
  public Transform _landRockFX;
  private EmitterController _landRock;
  public Transform _landWaterFX;
  private EmitterController _landWater;

  public Transform _stompLandDustFX;
  private EmitterController _stompLandDust;
  public Transform _stompLandGrassFX;
  private EmitterController _stompLandGrass;
  public Transform _stompLandRockFX;
  private EmitterController _stompLandRock;
  public Transform _stompLandWaterFX;
  private EmitterController _stompLandWater;

  public Transform _stompHitFX;
  private EmitterController _stompHit;

  public Transform _hurtFX;
  private EmitterController _hurt;

  public Transform _airJumpFX;
  private EmitterController _airJump;

  public Transform _endLevelFX;
  private EmitterController _endLevel;
  public Transform _bubblePopFX;
  private EmitterController _bubblePop;
  public Transform _newRecordFX;
  private EmitterController _newRecord;
  public Transform _crashFX;
  private EmitterController _crash;

  public Transform _sparkleFX;
  private EmitterController _sparkle;

  public Transform _stunnedFX;
  private EmitterController _stunned;

  public Transform _chargeHitFX;
  private EmitterController _chargeHit;

  public Transform _bounceFX;
  private EmitterController _bounce;

  public Transform _dieFX;
  private EmitterController _die;

  public Transform _steamPreOnFX;
  private EmitterController _steamPreOn;
  public Transform _steamFX;
  private EmitterController _steam;

  public Transform _respawnFX;
  private EmitterController _respawn;

  /// <summary>
  /// Several jelly-bean prefabs are used in turn, with _pickupJellyBeanCounter holding the index of
  /// the next one.
  /// </summary>
  public Transform[] _pickupJellyBeanFX;
  private EmitterController[] _pickupJellyBean;
  private int _pickupJellyBeanCounter;
  public Transform _pickupEggFX;
  private EmitterController _pickupEgg;

  public Transform _breakMelonFX;
  private EmitterController _breakMelon;
  public Transform _breakBoneFX;
  private EmitterController _breakBone;
  public Transform _breakRockFX;
  private EmitterController _breakRock;
  public Transform _breakPumpkinFX;
  private EmitterController _breakPumpkin;
  public Transform _breakPepperFX;
  private EmitterController _breakPepper;
  public Transform _breakVolcanicRockFX;
  private EmitterController _breakVolcanicRock;
  public Transform _breakCloudFX;
  private EmitterController _breakCloud;

  /// <summary>
  /// Effect prefabs are instantiated each time they are used. The private fields hold the live
  /// effect so that the matching Stop call can destroy it.
  /// </summary>
  public Transform _bubbleEffectPrefab;
  private BubbleEffect _bubbleEffect;
  public Transform _magnetEffectPrefab;
  private MagnetEffect _magnetEffect;
  public Transform _butterEffectPrefab;
  private ButterEffect _butterEffect;
  public Transform _eggEffectPrefab;
  private EggEffect _eggEffect;
  public Transform _mushroomEffectPrefab;
  private MushroomEffect _mushroomEffect;
  public Transform _pepperEffectPrefab;
  private PepperEffect _pepperEffect;

  /// <summary>
  /// One emitter controller per FX prefab.
  /// </summary>
  protected override void Init()
  {
    // Every prefab field must be assigned, because each EmitterController instantiates its prefab
    // straight away.
    _footStepDust = new EmitterController(_footStepDustFX);
    _footStepGrass = new EmitterController(_footStepGrassFX);
    _footStepRock = new EmitterController(_footStepRockFX);
    _footStepWater = new EmitterController(_footStepWaterFX);
    _skid = new EmitterController(_skidFX);
    _landDust = new EmitterController(_landDustFX);
    _landGrass = new EmitterController(_landGrassFX);
    _landRock = new EmitterController(_landRockFX);
    _landWater = new EmitterController(_landWaterFX);
    _stompLandDust = new EmitterController(_stompLandDustFX);
    _stompLandGrass = new EmitterController(_stompLandGrassFX);
    _stompLandRock = new EmitterController(_stompLandRockFX);
    _stompLandWater = new EmitterController(_stompLandWaterFX);
    _stompHit = new EmitterController(_stompHitFX);
    _hurt = new EmitterController(_hurtFX);
    _airJump = new EmitterController(_airJumpFX);
    _endLevel = new EmitterController(_endLevelFX);
    _bubblePop = new EmitterController(_bubblePopFX);
    _newRecord = new EmitterController(_newRecordFX);
    _crash = new EmitterController(_crashFX);
    _sparkle = new EmitterController(_sparkleFX);
    _stunned = new EmitterController(_stunnedFX);
    _chargeHit = new EmitterController(_chargeHitFX);
    _bounce = new EmitterController(_bounceFX);
    _die = new EmitterController(_dieFX);
    _steamPreOn = new EmitterController(_steamPreOnFX);
    _steam = new EmitterController(_steamFX);
    _respawn = new EmitterController(_respawnFX);
    _pickupEgg = new EmitterController(_pickupEggFX);
    _breakMelon = new EmitterController(_breakMelonFX);
    _breakBone = new EmitterController(_breakBoneFX);
    _breakRock = new EmitterController(_breakRockFX);
    _breakPumpkin = new EmitterController(_breakPumpkinFX);
    _breakPepper = new EmitterController(_breakPepperFX);
    _breakVolcanicRock = new EmitterController(_breakVolcanicRockFX);
    _breakCloud = new EmitterController(_breakCloudFX);

    // One controller is built per jelly-bean prefab, in the same order as the array.
    _pickupJellyBean = new EmitterController[_pickupJellyBeanFX.Length];
    for (int i = 0; i < _pickupJellyBeanFX.Length; ++i)
    {
      _pickupJellyBean[i] = new EmitterController(_pickupJellyBeanFX[i]);
    }
  }

  public void PlayFootStepFX(Vector3 position, string tag)
  {
    // Only the tags Ground, Grass, Rock and Water produce dust, grass, rock or water steps, and
    // any other tag emits nothing. The burst appears 0.1 above the given point, so it is not
    // buried in the surface.
    if (tag == "Ground")
    {
      _footStepDust.Emit(position + Vector3.up * 0.1f);
    }
    else if (tag == "Grass")
    {
      _footStepGrass.Emit(position + Vector3.up * 0.1f);
    }
    else if (tag == "Rock")
    {
      _footStepRock.Emit(position + Vector3.up * 0.1f);
    }
    else if (tag == "Water")
    {
      _footStepWater.Emit(position + Vector3.up * 0.1f);
    }
  }

  public void PlaySkidFX(Vector3 position)
  {
    // The skid burst also appears 0.1 above the given point.
    _skid.Emit(position + Vector3.up * 0.1f);
  }

  public void PlayLandFX(Vector3 position, string tag)
  {
    // Landing uses the same four tags as footsteps and the same 0.1 lift, and emits nothing for
    // any other tag.
    if (tag == "Ground")
    {
      _landDust.Emit(position + Vector3.up * 0.1f);
    }
    else if (tag == "Grass")
    {
      _landGrass.Emit(position + Vector3.up * 0.1f);
    }
    else if (tag == "Rock")
    {
      _landRock.Emit(position + Vector3.up * 0.1f);
    }
    else if (tag == "Water")
    {
      _landWater.Emit(position + Vector3.up * 0.1f);
    }
  }

  public void PlayStompLandFX(Vector3 position, string tag)
  {
    // Stomp landings use the same four tags but fire exactly at the given position, with no lift.
    if (tag == "Ground")
    {
      _stompLandDust.Emit(position);
    }
    else if (tag == "Grass")
    {
      _stompLandGrass.Emit(position);
    }
    else if (tag == "Rock")
    {
      _stompLandRock.Emit(position);
    }
    else if (tag == "Water")
    {
      _stompLandWater.Emit(position);
    }
  }

  public void PlayHurtFX(CreatureController hurtCreature)
  {
    // The burst appears 0.4 above the creature's position, and the hit sound plays at that
    // position.
    _hurt.Emit(hurtCreature.transform.position + new Vector3(0.0f, 0.4f, 0.0f));

    GameSoundManager.Instance.PlayPugHitSound(hurtCreature.transform.position);
  }

  public void PlayAirJumpFX(Vector3 position)
  {
    // An air jump also adds one to the combo counter and shows the Boing label.
    _airJump.Emit(position);
    GameStatsManager.Instance.AddToCombo();
    FuckYeahManager.Instance.Show(FuckYeah.Boing);
  }

  public void PlayEndLevelFX(Vector3 position)
  {
    // The end of a level fires the end burst and a bubble pop at the same point.
    _endLevel.Emit(position);
    _bubblePop.Emit(position);
  }

  public void PlayBubblePopFX(Vector3 position)
  {
    _bubblePop.Emit(position);
  }

  public void PlayNewRecordFX(Vector3 position)
  {
    _newRecord.Emit(position);
  }

  public void PlayCrashFX(Vector3 position)
  {
    _crash.Emit(position);
  }

  public void PlaySparkleFX(Vector3 position)
  {
    _sparkle.Emit(position);
  }

  public void PlayStunnedFX(CreatureController creature, Vector3 offset)
  {
    // The offset is added to the creature's current position.
    _stunned.Emit(creature.transform.position + offset);
  }

  public void PlayChargeHitFX(Vector3 position)
  {
    _chargeHit.Emit(position);
  }

  public void PlayBounceFX(Vector3 position)
  {
    _bounce.Emit(position);
  }

  public void PlayDieFX(Vector3 position)
  {
    _die.Emit(position);
  }

  public void PlaySteamPreOnFX(Vector3 position, Quaternion rotation)
  {
    // The steam bursts keep the given rotation on their shared copy.
    _steamPreOn.EmitWithRotation(position, rotation);
  }

  public void PlaySteamFX(Vector3 position, Quaternion rotation)
  {
    _steam.EmitWithRotation(position, rotation);
  }

  public void PlayRespawnFX(Vector3 position)
  {
    _respawn.Emit(position);
  }

  public void PlayPickupJellyBeanFX(Vector3 position)
  {
    // Copies are used round-robin: with three prefabs the index goes 0, 1, 2, 0. This needs at
    // least one jelly-bean prefab.
    _pickupJellyBean[_pickupJellyBeanCounter].Emit(position);

    _pickupJellyBeanCounter = (_pickupJellyBeanCounter + 1) % _pickupJellyBean.Length;
  }

  public void PlayPickupEggFX(Vector3 position)
  {
    // The egg pickup plays the egg sound before the burst.
    GameSoundManager.Instance.PlayPowerupEggSound();
    _pickupEgg.Emit(position);
  }

  public void PlayBreakFX(Vector3 position, BreakableMaterial breakableMaterial)
  {
    // The material's key picks one of seven break bursts, and an unmatched key emits nothing.
    if (breakableMaterial.GetKey() == "Melon")
    {
      _breakMelon.Emit(position);
    }
    else if (breakableMaterial.GetKey() == "Bone")
    {
      _breakBone.Emit(position);
    }
    else if (breakableMaterial.GetKey() == "Rock")
    {
      _breakRock.Emit(position);
    }
    else if (breakableMaterial.GetKey() == "Pumpkin")
    {
      _breakPumpkin.Emit(position);
    }
    else if (breakableMaterial.GetKey() == "Pepper")
    {
      _breakPepper.Emit(position);
    }
    else if (breakableMaterial.GetKey() == "VolcanicRock")
    {
      _breakVolcanicRock.Emit(position);
    }
    else if (breakableMaterial.GetKey() == "Cloud")
    {
      _breakCloud.Emit(position);
    }
  }

  public void StartBubbleEffect(Transform t)
  {
    // Each Start spawns a new effect at the target's position with the prefab's own rotation. A
    // second Start before Stop replaces the field, so Stop destroys only the latest copy.
    Transform spawn = GameObject.Instantiate(_bubbleEffectPrefab, t.position, _bubbleEffectPrefab.rotation) as Transform;
    _bubbleEffect = spawn.gameObject.AddComponent<BubbleEffect>();
    // The effect is given whatever CreatureController the target carries, and the bubble sound
    // plays.
    _bubbleEffect._creature = t.GetComponent<CreatureController>();
    GameSoundManager.Instance.PlayBubbleSound();
  }

  public void StopBubbleEffect()
  {
    // Does nothing when no bubble effect is live. Clearing the field after destroying it makes a
    // repeated Stop do nothing.
    if (_bubbleEffect != null)
    {
      GameObject.Destroy(_bubbleEffect.gameObject);
      _bubbleEffect = null;
    }
  }

  public void StartMagnetEffect(Transform t)
  {
    // The magnet effect is spawned the same way as the bubble, but without a sound.
    Transform spawn = GameObject.Instantiate(_magnetEffectPrefab, t.position, _magnetEffectPrefab.rotation) as Transform;
    _magnetEffect = spawn.gameObject.AddComponent<MagnetEffect>();
    _magnetEffect._creature = t.GetComponent<CreatureController>();
  }

  public void StopMagnetEffect()
  {
    // Does nothing unless a magnet effect is live, and clears the field after destroying it.
    if (_magnetEffect != null)
    {
      GameObject.Destroy(_magnetEffect.gameObject);
      _magnetEffect = null;
    }
  }

  public void StartButterEffect(Transform t)
  {
    // The butter effect is spawned the same way, with no sound.
    Transform spawn = GameObject.Instantiate(_butterEffectPrefab, t.position, _butterEffectPrefab.rotation) as Transform;
    _butterEffect = spawn.gameObject.AddComponent<ButterEffect>();
    _butterEffect._creature = t.GetComponent<CreatureController>();
  }

  public void StopButterEffect()
  {
    // Does nothing unless a butter effect is live, and clears the field after destroying it.
    if (_butterEffect != null)
    {
      GameObject.Destroy(_butterEffect.gameObject);
      _butterEffect = null;
    }
  }

  public void StartEggEffect(Transform t)
  {
    // The egg effect is spawned the same way and plays the egg sound, the same sound as the egg
    // pickup burst.
    Transform spawn = GameObject.Instantiate(_eggEffectPrefab, t.position, _eggEffectPrefab.rotation) as Transform;
    _eggEffect = spawn.gameObject.AddComponent<EggEffect>();
    _eggEffect._creature = t.GetComponent<CreatureController>();
    GameSoundManager.Instance.PlayPowerupEggSound();
  }

  public void StopEggEffect()
  {
    // Does nothing unless an egg effect is live, and clears the field after destroying it.
    if (_eggEffect != null)
    {
      GameObject.Destroy(_eggEffect.gameObject);
      _eggEffect = null;
    }
  }

  public void StartMushroomEffect(Transform t)
  {
    // The mushroom effect is spawned the same way and plays the mushroom sound at the target's
    // position.
    Transform spawn = GameObject.Instantiate(_mushroomEffectPrefab, t.position, _mushroomEffectPrefab.rotation) as Transform;
    _mushroomEffect = spawn.gameObject.AddComponent<MushroomEffect>();
    _mushroomEffect._creature = t.GetComponent<CreatureController>();
    GameSoundManager.Instance.PlayMushroomSound(t.position);
  }

  public void StopMushroomEffect()
  {
    // Does nothing unless a mushroom effect is live, and clears the field after destroying it.
    if (_mushroomEffect != null)
    {
      GameObject.Destroy(_mushroomEffect.gameObject);
      _mushroomEffect = null;
    }
  }

  public void StartPepperEffect(Transform t)
  {
    // The pepper effect is spawned the same way, with no sound.
    Transform spawn = GameObject.Instantiate(_pepperEffectPrefab, t.position, _pepperEffectPrefab.rotation) as Transform;
    _pepperEffect = spawn.gameObject.AddComponent<PepperEffect>();
    _pepperEffect._creature = t.GetComponent<CreatureController>();
  }

  public void StopPepperEffect()
  {
    // Does nothing unless a pepper effect is live, and clears the field after destroying it.
    if (_pepperEffect != null)
    {
      GameObject.Destroy(_pepperEffect.gameObject);
      _pepperEffect = null;
    }
  }
}
