// The host's part of the game: the project's settings and the scene, built in code the way the
// Unity editor holds them, with blank placeholders for the art. Tests build the same scene.
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Load names the layers and hands Build to Engine.Load. Build adds the managers and then each
/// screen's objects. The small helpers create named objects with shared placeholder art, box
/// colliders and labels.
/// </summary>
public static class Scene
{
  // Placeholder art, shared like Unity's assets.
  static readonly Material Blank = new Material(Shader.Find("Unlit/Transparent Colored")) { name = "Blank" };
  /// <summary>
  /// Program.Show leaves out meshes with this name, so only meshes that other code sets are
  /// reported.
  /// </summary>
  static readonly Mesh Quad = new Mesh { name = "Quad" };
  static readonly AudioClip Silence = new AudioClip { name = "Silence" };

  /// <summary>Loads the scene: menu, shop, coin shop, run, HUD, stats screen, pause menu,
  /// tutorial and loader.</summary>
  public static void Load()
  {
    // The layer names must exist before Build, because Piece and Run look up the "Terrain" layer.
    ProjectSettings();
    Engine.Load(Build);
  }

  static void ProjectSettings()
  {
    string[] layers = { "Terrain", "Panel", "CollidersForLineLayer", "Widget", "DefaultLayer" };
    // The names fill user layers from 8: Terrain is 8, Panel 9, CollidersForLineLayer 10, Widget
    // 11, DefaultLayer 12.
    for (int i = 0; i < layers.Length; i++) LayerMask.Names[8 + i] = layers[i];
  }

  /// <summary>
  /// The parent is set before localPosition, so x, y and z are relative to the parent. With no
  /// parent they are world coordinates.
  /// </summary>
  static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
  {
    GameObject go = new GameObject(name);
    if (parent != null) go.transform.parent = parent;
    go.transform.localPosition = new Vector3(x, y, z);
    return go;
  }

  static T Add<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

  /// <summary>
  /// Makes a new named object and adds the component in one call, returning the component.
  /// </summary>
  static T Add<T>(string name, Transform parent = null, float x = 0, float y = 0, float z = 0) where T : Component
  {
    return Obj(name, parent, x, y, z).AddComponent<T>();
  }

  /// <summary>
  /// Every look shares the Quad mesh and, unless a material is given, the Blank material. The
  /// renderer is returned so callers can keep it, as HudPower does for its bar.
  /// </summary>
  static Renderer Look(GameObject go, Material material = null)
  {
    Add<MeshFilter>(go).mesh = Quad;
    Renderer r = Add<MeshRenderer>(go);
    r.sharedMaterial = material ?? Blank;
    return r;
  }

  /// <summary>
  /// Depth defaults to 1 and the box is solid unless trigger is set. The box is centred on the
  /// object until a caller moves its centre.
  /// </summary>
  static BoxCollider Box(GameObject go, float w, float h, float d = 1, bool trigger = false)
  {
    BoxCollider box = Add<BoxCollider>(go);
    box.size = new Vector3(w, h, d);
    box.isTrigger = trigger;
    return box;
  }

  /// <summary>
  /// A label is a child at height y with the placeholder look and a SpriteText holding text.
  /// </summary>
  static SpriteText Label(string name, Transform parent, string text = "", float y = 0)
  {
    GameObject go = Obj(name, parent, 0, y);
    Look(go);
    SpriteText label = Add<SpriteText>(go);
    label.Text = text;
    return label;
  }

  /// <summary>
  /// Returns the transform of the object that Engine.Prefab gives back, which callers store in
  /// place of go's.
  /// </summary>
  static Transform Prefab(GameObject go) { return Engine.Prefab(go).transform; }

  /// <summary>
  /// Every piece gets a look and GameObjectBounds. A terrain piece also goes on the Terrain layer
  /// with a 30×10×10 box centred at y -5, so the box spans y -10 to 0 and its top face lies at the
  /// piece's origin.
  /// </summary>
  static Transform Piece(string name, bool terrain = false)
  {
    GameObject go = Obj(name);
    Look(go);
    Add<GameObjectBounds>(go);
    if (terrain)
    {
      go.layer = LayerMask.NameToLayer("Terrain");
      Box(go, 30, 10, 10).center = new Vector3(0, -5, 0);
    }
    return go.transform;
  }

  /// <summary>
  /// The emitter sits on a child named "Particles", unlike Burst, which puts it on the root.
  /// </summary>
  static Transform Emitter(string name)
  {
    GameObject go = Obj(name);
    GameObject particles = Obj("Particles", go.transform);
    Add<ParticleEmitter>(particles);
    Add<ParticleRenderer>(particles).sharedMaterial = Blank;
    return Prefab(go);
  }

  /// <summary>A line explosion: it emits from its root (GameObject.particleEmitter).</summary>
  static Transform Burst(string name)
  {
    GameObject go = Obj(name);
    Add<ParticleEmitter>(go);
    Add<ParticleRenderer>(go).sharedMaterial = Blank;
    return Prefab(go);
  }

  static AnimationClip Clip(string name, float length) { return new AnimationClip { name = name, length = length }; }

  /// <summary>
  /// Index 5, Plant_Normal, is half as long as the others, and KillerPlant makes it the default
  /// clip.
  /// </summary>
  static readonly AnimationClip[] PlantClips = {
    Clip("Plant_Idle", 1), Clip("Plant_Bite_Full", 1), Clip("Plant_Bite_Half", 1), Clip("Plant_Spikey_Bit_Full", 1), Clip("Plant_Normal_Spit_Full", 1), Clip("Plant_Normal", 0.5f) };

  static void Build()
  {
    // Managers every part uses, in the order they wake.
    Add<PersistenceManager>("PersistenceManager");
    Add<LocalizationManager>("LocalizationManager");
    Add<ShopItemDatabase>("ShopItemDatabase");
    Add<AchievementManager>("AchievementManager");
    Add<GameSoundManager>("GameSoundManager");
    Add<MenuSoundManager>("MenuSoundManager");
    Add<LoadingManager>("LoadingManager");
    Add<ProjectileManager>("ProjectileManager");
    Add<GameStatsManager>("GameStatsManager");

    // The camera stands at (0, 8, -10). Run later finds it by the name "GameCamera" to carry the
    // spawners.
    GameObject cameraObject = Obj("GameCamera", null, 0, 8, -10);
    cameraObject.tag = "MainCamera";
    Add<Camera>(cameraObject).orthographicSize = 16;
    Add<GameCameraController>(cameraObject);

    GameManager gameManager = Add<GameManager>("GameManager");
    // The egg effect is a child of GameManager and starts inactive.
    GameObject egg = Obj("EggEffect", gameManager.transform);
    Look(egg);
    Add<EggEffect>(egg);
    egg.SetActive(false);

    LevelManager level = Add<LevelManager>("LevelManager");
    Add<InputManager>("InputManager");
    Add<PlaceholderManager>("PlaceholderManager");
    Add<CrosshairManager>("CrosshairManager");
    Add<PlaygroundManager>("PlaygroundManager");
    Add<PauseManager>("PauseManager");
    Add<SlowdownManager>("SlowdownManager");
    Add<TutorialManager>("Tutorial");

    // Odds finds "Tutorial" and Run finds "GameCamera" by name, so both helpers must run after
    // those objects are made above.
    Effects();
    Run(level);
    Hud();
    Widgets();
    Stats();
    Menu();
    Shop();
    CoinShop();
    Odds();
  }

  static void Effects()
  {
    SpecialFXManager fx = Add<SpecialFXManager>("SpecialFXManager");
    // Only public fields are seen. A Transform field whose name ends in FX gets an emitter prefab,
    // and any other Transform field gets a plain quad prefab. Trim('_') drops leading and trailing
    // underscores, so "_xFX" names its prefab "xFX". Fields of other types are skipped.
    foreach (FieldInfo f in typeof(SpecialFXManager).GetFields())
    {
      if (f.FieldType == typeof(Transform) && f.Name.EndsWith("FX")) f.SetValue(fx, Emitter(f.Name.Trim('_')));
      else if (f.FieldType == typeof(Transform))
      {
        GameObject effect = Obj(f.Name.Trim('_'));
        Look(effect);
        f.SetValue(fx, Prefab(effect));
      }
    }
    // A Transform[] field is not matched by the loop above, so the three pickup emitters are set
    // here.
    fx._pickupJellyBeanFX = new Transform[] { Emitter("pickupJellyBean1"), Emitter("pickupJellyBean2"), Emitter("pickupJellyBean3") };

    LineExplosionManager explosions = Add<LineExplosionManager>("LineExplosionManager");
    explosions._lineExplosionFX1 = Burst("lineExplosion1");
    explosions._lineExplosionFX2 = Burst("lineExplosion2");

    FuckYeahManager words = Add<FuckYeahManager>("FuckYeahManager", null, 0, 12, -1);
    // There is one label prefab per enum name, in the order Enum.GetNames returns them. Each gets
    // its own copy of Blank, named after the word, with a texture of the same name.
    string[] names = Enum.GetNames(typeof(FuckYeah));
    words._labels = new Transform[names.Length];
    for (int i = 0; i < names.Length; i++)
    {
      GameObject word = Obj(names[i]);
      Look(word, new Material(Blank) { name = names[i], mainTexture = new Texture2D { name = names[i] } });
      words._labels[i] = Prefab(word);
    }
  }

  static void Run(LevelManager level)
  {
    // The floor of the kick area; the level's ground pieces follow it.
    GameObject floor = Obj("Floor");
    floor.layer = LayerMask.NameToLayer("Terrain");
    Look(floor);
    // The floor box is 100 wide and centred at y -5, so its top lies at y 0, level with the
    // terrain pieces.
    Box(floor, 100, 10, 10).center = new Vector3(0, -5, 0);

    LineDrawingManager lines = Add<LineDrawingManager>("LineDrawingManager");
    // The name "Ink" is what Program.Show checks to always print the material's _Paint value.
    lines._lineMaterial = new Material(Blank) { name = "Ink" };
    lines._lineFreeInkMaterial = new Material(Blank) { name = "FreeInk" };
    lines._lineMarkerStart = Obj("LineMarkerStart").transform;
    lines._lineMarkerEnd = Obj("LineMarkerEnd").transform;
    // The ink gauge shows the ink material.
    Look(Obj("InkGauge", null, -20, 30), lines._lineMaterial);

    GameControlsIngame controls = Add<GameControlsIngame>("GameControlsIngame", null, 40, 30);
    controls.butterButton = Obj("ButterButton", controls.transform).transform;
    GameControlsIngameFreeInk freeInk = Add<GameControlsIngameFreeInk>("GameControlsIngameFreeInk", null, 40, 25);
    freeInk.zoomButton = Obj("ZoomButton", freeInk.transform).transform;

    // The kicker of each character, and the kick's victim.
    level._kickers = new Transform[] { Kicker<CavemanController>("Caveman", true), Kicker<CavegirlController>("Cavegirl", false), Kicker<CreatureController>("Rex", false) };

    KickerManager kick = Add<KickerManager>("KickerManager");
    Obj("TriggerForceImpact", kick.transform, 2, 1);
    Obj("KickerPlatform", kick.transform, -2, 0);
    GameObject victim = Obj("Victim", kick.transform, 0, 1);
    Add<VictimController>(victim);
    Add<Rigidbody>(victim);
    Box(victim, 1, 1);
    Look(Obj("Body", victim.transform));
    Look(Obj("Head", victim.transform, 0, 0.6f));

    // The level's spawners ride ahead of the camera, on the ground line.
    Transform ahead = GameObject.Find("GameCamera").transform;
    GroundManager ground = Add<GroundManager>("GroundManager", ahead, 40, -8, 10);
    ground._prefabs = new Transform[] { Prefab(Add<GroundController>(Piece("Ground", true).gameObject).gameObject) };

    PropsManager props = Add<PropsManager>("PropsManager", ahead, 40, -8, 10);
    // The spacing comes from GameSettings, and each prop may be shifted by a random offset of up
    // to 2.
    props._minDistance = GameSettings.Minimum_Props_Distance;
    props._randomOffset = 2;
    props._prefabs = new Transform[] { Prefab(Add<PropsController>(Piece("Tree").gameObject).gameObject), Prefab(Add<PropsController>(Piece("Bush").gameObject).gameObject) };

    PebbleBunchManager pebbles = Add<PebbleBunchManager>("PebbleBunchManager", ahead, 40, -8, 10);
    pebbles._prefabs = new Transform[] { Prefab(Add<PebbleBunchController>(Piece("PebbleBunch").gameObject).gameObject) };
    // The pebble spawner starts disabled, and KickerManager keeps a reference to it.
    pebbles.enabled = false;
    kick.PebbleBunchManager = pebbles;

    PowerupManager powerups = Add<PowerupManager>("PowerupManager", ahead, 40, -8, 10);
    string[] kinds = Enum.GetNames(typeof(ShopItemPowerup));
    powerups._prefabs = new Transform[kinds.Length];
    // Prefab i carries the power-up value (ShopItemPowerup)i and the name of the i-th enum name.
    // Its 1×1×1 box is a trigger.
    for (int i = 0; i < kinds.Length; i++)
    {
      Transform piece = Piece("Powerup_" + kinds[i]);
      Box(piece.gameObject, 1, 1, 1, true);
      Add<PowerupController>(piece.gameObject)._shopItemPowerup = (ShopItemPowerup)i;
      powerups._prefabs[i] = Prefab(piece.gameObject);
    }

    ActorManager actors = Add<ActorManager>("ActorManager", ahead, 40, -8, 10);
    actors._prefabs = new Transform[] { Actor("Mushroom", ActorType.mushroom), Actor("Viper", ActorType.viper), Actor("BreakableRock", ActorType.breakableRock) };

    KillerPlant();

    // A prop a creature can pick up and throw.
    GameObject rock = Obj("Projectile", null, 20, 1);
    Look(rock);
    Box(rock, 1, 1);
    Rigidbody body = Add<Rigidbody>(rock);
    body.mass = 3;
    body.drag = 0.5f;
    Add<Projectile>(rock);
    Box(Obj("collider", rock.transform), 3, 3, 1, true);
  }

  /// <summary>
  /// A kicker is tagged Player, stands at (-4, 1) and has a 1×2 box and a body. CreatureController
  /// registers with ProjectileManager.Instance when enabled, and that manager's object is made
  /// earlier in Build.
  /// </summary>
  static Transform Kicker<T>(string name, bool active) where T : CreatureController
  {
    GameObject go = Obj(name, null, -4, 1);
    go.tag = "Player";
    Look(go);
    Box(go, 1, 2);
    Add<Rigidbody>(go);
    Add<T>(go);
    Add<SceneElementsHelpers>(go);
    // Inactive kickers wait for LevelManager.SetCharacter to switch them on.
    go.SetActive(active);
    return go.transform;
  }

  static Transform Actor(string name, ActorType type)
  {
    Transform piece = Piece(name);
    Add<ActorController>(piece.gameObject)._actorType = type;
    return Prefab(piece.gameObject);
  }

  static void KillerPlant()
  {
    GameObject plant = Obj("KillerPlant", null, 30, 0);
    Animation animation = Add<Animation>(plant);
    animation.clips.AddRange(PlantClips);
    animation.clip = PlantClips[5];
    // The hierarchy runs KillerPlant/Body/Head/Mouth, with the head 2 units up and the mouth a
    // 2×2×2 trigger.
    GameObject head = Obj("Head", Obj("Body", plant.transform).transform, 0, 2);
    GameObject mouth = Obj("Mouth", head.transform);
    Box(mouth, 2, 2, 2, true);
    Add<KillerPlantMouth>(mouth);
    Add<AudioSource>("ChompSound", plant.transform).clip = Silence;
    KillerPlantController controller = Add<KillerPlantController>(plant);
    // The plant starts without spikes. The two spike transforms stand 1 unit to either side, 1
    // unit up.
    controller._hasSpikes = false;
    controller._spikes = new Transform[] { Obj("Spike1", plant.transform, -1, 1).transform, Obj("Spike2", plant.transform, 1, 1).transform };
  }

  static void Hud()
  {
    // The HUD is built at (100, 100), apart from the play area.
    GameObject ui = Obj("GameHungerLevelUI", null, 100, 100);
    HudPaintLevel paint = Add<HudPaintLevel>(Obj("HudPaintLevel", ui.transform));
    GameObject pivot = Obj("VisualPivot", paint.transform);
    Look(Obj("Visual", pivot.transform));
    GameObject clockObject = Obj("HUD_clock_01", Obj("Clock", paint.transform).transform);
    HudClock clock = Add<HudClock>(clockObject);
    clock.BigArrow = Obj("BigArrow", clockObject.transform).transform;
    clock.SmallArrow = Obj("SmallArrow", clockObject.transform).transform;
    // 4.5 turns of six pies.
    clock.Pies = new Transform[28];
    // All 28 pies start inactive.
    for (int i = 0; i < clock.Pies.Length; i++)
    {
      GameObject pie = Obj("Pie" + i, clockObject.transform);
      Look(pie);
      pie.SetActive(false);
      clock.Pies[i] = pie.transform;
    }
    AudioSource tick = Add<AudioSource>("Tick", clockObject.transform);
    tick.clip = Silence;
    tick.gameObject.SetActive(false);
    clock._sound = tick;
    // The scene's start button.
    GameObject start = Obj("StartButton", ui.transform, 0, -5);
    Look(start);
    Box(start, 2, 2);
    // Releasing on the start button sends "RockAroundTheClock" to the clock object through
    // Button.OnClick.
    Button startButton = Add<Button>(start);
    startButton._target = clockObject.transform;
    startButton._message = "RockAroundTheClock";

    HudPower power = Add<HudPower>("HudPower", ui.transform, 5, 0);
    power._pivot = Obj("Pivot", power.transform).transform;
    // Look returns the bar's renderer, which HudPower keeps.
    power._barRenderer = Look(Obj("Bar", power._pivot));
    HudAngle angle = Add<HudAngle>("HudAngle", ui.transform, 10, 0);
    angle._pivot = Obj("Pivot", angle.transform).transform;
  }

  static void Widgets()
  {
    // The widget camera stands at y 1000 with an orthographic size of 4. The widgets are its
    // children, so they move with it.
    GameObject cameraObject = Obj("WidgetCamera", null, 0, 1000, -10);
    Add<Camera>(cameraObject).orthographicSize = 4;
    Add<WidgetCameraController>(cameraObject);
    Transform widgets = cameraObject.transform;

    Label("distance", Add<WidgetDistance>("WidgetDistance", widgets).transform);
    // The best-distance label starts as "Best: ".
    Label("best", Add<WidgetBestDistance>("WidgetBestDistance", widgets).transform, "Best: ");
    WidgetPebbles pebbles = Add<WidgetPebbles>("WidgetPebbles", widgets);
    Label("pebbles", pebbles.transform, "0");
    // The three pebble icons start inactive.
    pebbles._pebbles = new Transform[3];
    for (int i = 0; i < pebbles._pebbles.Length; i++)
    {
      GameObject pebble = Obj("pebble" + i, pebbles.transform);
      Look(pebble);
      pebble.SetActive(false);
      pebbles._pebbles[i] = pebble.transform;
    }
    GameObject speedometer = Obj("speedometer", Add<WidgetSpeedometer>("WidgetSpeedometer", widgets).transform);
    // The speedometer gets seven lights named _light_0 to _light_6 and an empty _pivot.
    for (int i = 0; i < 7; i++) Look(Obj("_light_" + i, speedometer.transform));
    Obj("_pivot", speedometer.transform);
    Label("Label", Add<ShopLabelMoney>("ShopLabelMoney", widgets).transform, "0");
  }

  static void Stats()
  {
    StatsScreen stats = Add<StatsScreen>("StatsScreen", null, 200, 0);
    string[] rows = { "Distance", "Height", "Speed", "Pebbles", "Total", "Pebbles_Total" };
    for (int i = 0; i < rows.Length; i++)
    {
      // Rows go down 2 units apart: Distance at y 0, Height at -2, and so on to Pebbles_Total at
      // -10. Each row has a Label showing the row's name and a Counter at "0" before StatsEntry is
      // added.
      GameObject row = Obj(rows[i], stats.transform, 10, -2 * i);
      Label("Label", row.transform, rows[i]);
      Label("Counter", row.transform, "0");
      Add<StatsEntry>(row);
    }
    GameObject stamp = Obj("Stamp", stats.transform, 5, 5);
    Look(stamp);
    StampManager stampManager = Add<StampManager>(stamp);
    // Each language gets two stamp meshes.
    stampManager._englishMesh = new Mesh[] { new Mesh { name = "StampEnglish0" }, new Mesh { name = "StampEnglish1" } };
    stampManager._frenchMesh = new Mesh[] { new Mesh { name = "StampFrench0" }, new Mesh { name = "StampFrench1" } };
    stats._stampManager = stampManager;

    GameObject pause = Obj("PauseMenu", null, 300, 0);
    Look(pause);
    Add<PauseMenu>(pause);
  }

  /// <summary>The menu: the selection of creature, world and character.</summary>
  static void Menu()
  {
    // The menu sits at x -200, with its creature, world and character rows at y 10, 0 and -10.
    SelectionManager selection = Add<SelectionManager>("Selection", null, -200, 0);
    selection._characterName = Label("CharacterName", selection.transform);
    selection._characterDesc = Label("CharacterDesc", selection.transform);

    selection._selectionCreature = Add<SelectionCreature>("Creatures", selection.transform, 0, 10);
    // The lambda stores each button's enum value in the button's own field.
    selection._selectionCreature._creatureButtons = Row<SelectionButtonItemCreature, ShopItemCreature>(selection._selectionCreature.transform, (b, v) => b._creature = v);
    selection._selectionCreature._selection = Obj("Highlight", selection._selectionCreature.transform).transform;

    selection._selectionWorld = Add<SelectionWorld>("Worlds", selection.transform, 0, 0);
    selection._selectionWorld._worldButtons = Row<SelectionButtonItemWorld, ShopItemWorld>(selection._selectionWorld.transform, (b, v) => b._world = v);
    selection._selectionWorld._selection = Obj("Highlight", selection._selectionWorld.transform).transform;

    selection._selectionCharacter = Add<SelectionCharacter>("Characters", selection.transform, 0, -10);
    selection._selectionCharacter._characterButtons = Row<SelectionButtonItemCharacter, GameCharacter>(selection._selectionCharacter.transform, (b, v) => b._character = v);
    selection._selectionCharacter._selection = Obj("Highlight", selection._selectionCharacter.transform).transform;
  }

  /// <summary>One button per value of the enum, in a row.</summary>
  static SelectionButtonItem[] Row<B, E>(Transform parent, Action<B, E> set) where B : SelectionButtonItem
  {
    Array values = Enum.GetValues(typeof(E));
    SelectionButtonItem[] buttons = new SelectionButtonItem[values.Length];
    for (int i = 0; i < values.Length; i++)
    {
      // Buttons are placed by position, 4 units apart: the i-th at x 4i. A 3-wide box leaves a
      // 1-unit gap. Each is named by the value's ToString.
      GameObject go = Obj(values.GetValue(i).ToString(), parent, 4 * i, 0);
      Look(go);
      Box(go, 3, 3);
      B button = Add<B>(go);
      set(button, (E)values.GetValue(i));
      buttons[i] = button;
    }
    return buttons;
  }

  static void Shop()
  {
    ShopManager shop = Add<ShopManager>("Shop", null, -400, 0);
    GameObject check = Obj("GreenCheck");
    Look(check);
    shop._greenCheckMark = Prefab(check);
    GameObject cross = Obj("RedCross");
    Look(cross);
    shop._redCross = Prefab(cross);

    // The shop rows sit at y 10, 5 and 0.
    ShopButtons<ShopButtonItemCreature, ShopItemCreature>(shop.transform, "Creatures", 10, (b, v) => b._creature = v);
    ShopButtons<ShopButtonItemWorld, ShopItemWorld>(shop.transform, "Worlds", 5, (b, v) => b._world = v);
    // Power-up buttons also get a "Level" label that the button keeps.
    ShopButtons<ShopButtonItemPowerup, ShopItemPowerup>(shop.transform, "Powerups", 0, (b, v) => { b._powerup = v; b._level = Label("Level", b.transform); });

    ShopItemPanel panel = Add<ShopItemPanel>("ItemPanel", shop.transform, 0, -15);
    // These child names can be reached by path, as in Shop/ItemPanel/ItemName.
    Label("ItemName", panel.transform);
    Label("CurrentLevelDescription", panel.transform);
    Label("NextLevelDescription", panel.transform);
    GameObject cost = Obj("Cost", panel.transform, 0, -3);
    Label("Level", cost.transform);
    Label("Quantity", cost.transform);
    Look(Obj("Coin", cost.transform));
    Obj("Error", panel.transform);
    // Buy sends "BuyItem" to the shop. The Watch button has no target, so its default OnClick
    // sends nothing.
    Button buy = Add<Button>(PanelButton("BuyButton", panel.transform, 0));
    buy._target = shop.transform;
    buy._message = "BuyItem";
    Add<Button>(PanelButton("WatchButton", panel.transform, 4));
  }

  static GameObject PanelButton(string name, Transform parent, float x)
  {
    // Panel buttons sit at y -6 with a 3×2 box.
    GameObject go = Obj(name, parent, x, -6);
    Look(go);
    Box(go, 3, 2);
    return go;
  }

  static void ShopButtons<B, E>(Transform shop, string row, float y, Action<B, E> set) where B : ShopButtonItem
  {
    Transform parent = Obj(row, shop, 0, y).transform;
    foreach (E value in Enum.GetValues(typeof(E)))
    {
      // Buttons are placed by the enum's integer value, not by position: a value of 2 sits at x 8.
      // Each also gets a MarkContainer/Mark child at (1, 1).
      GameObject go = Obj(value.ToString(), parent, 4 * Convert.ToInt32(value), 0);
      Look(go);
      Box(go, 3, 3);
      Obj("Mark", Obj("MarkContainer", go.transform, 1, 1).transform);
      set(Add<B>(go), value);
    }
  }

  static void CoinShop()
  {
    Add<InAppPurchasse>("Store");
    IAPShopManager coins = Add<IAPShopManager>("CoinShop", null, -600, 0);
    GameObject loading = Obj("LoadingIcon", coins.transform, 0, 5);
    Add<LoadingIndicator>(loading);
    Look(Obj("IconSprite", loading.transform));
    // The loading icon starts inactive after the coin shop keeps it.
    loading.SetActive(false);
    coins.LoadingIcon = loading.transform;
    Label("Message", coins.transform, "", -8);
    Transform icons = Obj("Icons", coins.transform, 0, -10).transform;
    foreach (string icon in new string[] { "Signal", "Coins" }) Look(Obj(icon, icons));

    // Pack i gets a Read button at (4i, 0) and a Buy button at (4i, -4). The two button arrays are
    // indexed like packs.
    CoinPack[] packs = (CoinPack[])Enum.GetValues(typeof(CoinPack));
    coins.ReadButtons = new Button[packs.Length];
    coins.BuyButtons = new Button[packs.Length];
    for (int i = 0; i < packs.Length; i++)
    {
      GameObject read = Obj("Read_" + packs[i], coins.transform, 4 * i, 0);
      Look(read);
      Box(read, 3, 3);
      ReadPackButton readButton = Add<ReadPackButton>(read);
      readButton.pack = packs[i];
      coins.ReadButtons[i] = readButton;
      GameObject buy = Obj("Buy_" + packs[i], coins.transform, 4 * i, -4);
      Look(buy);
      Box(buy, 3, 3);
      coins.BuyButtons[i] = Add<PurchasseButton>(buy);
    }
    // The Watch button sits at x 24, to the right of the pack columns.
    coins.WatchButton = Add<Button>(PanelButton("WatchButton", coins.transform, 24));
  }

  /// <summary>The tutorial pages, loader screen, sprites, fades, localized parts and rating tool.</summary>
  static void Odds()
  {
    Transform tutorial = GameObject.Find("Tutorial").transform;
    // The tutorial pages are children of Tutorial, 30 units apart in z.
    for (int i = 0; i < 3; i++) Look(Obj("Page" + i, tutorial, 0, 0, 30 * i));

    GameObject sprite = Obj("AnimatedSprite", null, 0, -500);
    Add<AnimatedSprite>(sprite);
    GameObject tile = Obj("Sprite", Obj("Pivot", sprite.transform).transform);
    // The sprite tile is shown at a quarter of its size.
    tile.transform.localScale = new Vector3(0.25f, 0.25f, 1);
    Look(tile, new Material(Blank) { name = "Sprites" });

    FadeInManager fades = Add<FadeInManager>("FadeInManager", null, 0, -600);
    GameObject fader = Obj("Fader", fades.transform);
    Look(fader, new Material(Blank) { name = "Fader" });
    Add<FadeIn>(fader);
    // The same fader object carries both FadeIn and FadeOut.
    Add<FadeOut>(fader);
    Look(Obj("Cover", fades.transform));

    GameObject english = Obj("EnglishOnly", null, 0, -700);
    Add<LocalizationEnforcer>(english)._enableOnlyInThisLanguage = Language.english;
    GameObject sign = Obj("LocalizedSign", null, 5, -700);
    Look(sign, new Material(Blank) { name = "SignEnglish" });
    // The sign starts with its English material and holds a French one in _frenchMaterial.
    Add<LocalizedMaterial>(sign)._frenchMaterial = new Material(Blank) { name = "SignFrench" };

    Add<GoodRatingTool>("GoodRatingTool");
  }
}
