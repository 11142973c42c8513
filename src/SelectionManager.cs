/*
 * Keeps the chosen creature, world and character for the selection screens. Creature and world
 * choices go straight to their screen and to PersistenceManager. A character choice runs a
 * coroutine that waits out loading, swaps in the player model and re-enables the camera. Start
 * restores all three from PersistenceManager.
 */
using UnityEngine;
using System.Collections;

public class SelectionManager : Singleton<SelectionManager>
{
  public SelectionCreature _selectionCreature;
  private ShopItemCreature _currentCreature;

  public SelectionWorld _selectionWorld;
  private ShopItemWorld _currentWorld;

  public SelectionCharacter _selectionCharacter;
  private GameCharacter _currentCharacter;

  public SpriteText _characterName;
  public SpriteText _characterDesc;
  public bool CharacterSelectPage = false;

  public void SetCurrentCreature(ShopItemCreature item)
  {
    _currentCreature = item;
    _selectionCreature.SetCurrentCreature(item);
    PersistenceManager.Instance.Creature = item;
  }

  public void SetCurrentWorld(ShopItemWorld item)
  {
    _currentWorld = item;
    _selectionWorld.SetCurrentWorld(item);
    PersistenceManager.Instance.World = item;
  }

  public void SetCurrentCharacter(GameCharacter character)
  {
    _selectionCharacter.SetCurrentCharacter(character);
    StartCoroutine(_setCurrentCharacter(character));
  }

  /// <summary>
  /// LoadIndicator is polled at the end of each frame, both before the swap and after it, so the
  /// camera is re-enabled only once loading has finished.
  /// </summary>
  IEnumerator _setCurrentCharacter(GameCharacter character) {
    while(LevelManager.LoadIndicator) {
      yield return new WaitForEndOfFrame();
    }

    // A locked character is not loaded, and the screen's marker goes back to the last character
    // that was accepted.
    if (character.IsUnlocked())
    {
      GameCharacterSetting setting = character.GetSetting();
      // The player is fetched only after the value returned by LevelManager.SetCharacter has been
      // waited on.
      yield return LevelManager.SetCharacter(setting.character);

      CreatureController controller = LevelManager.GetPlayer().GetComponent<CreatureController>();

      LevelManager.GetPlayer().SetActive(true);
      // The controller is disabled while the player is placed at (0, 8, 0) with no rotation, then
      // re-enabled before the landing animation plays.
      controller.enabled = false;
      LevelManager.GetPlayer().transform.position = new Vector3(0.0f, 8.0f, 0.0f);
      LevelManager.GetPlayer().transform.rotation = Quaternion.identity;
      controller.enabled = true;
      controller.PlayLandAnimation();

      _currentCharacter = character;
    }
    else
    {
      _selectionCharacter.SetCurrentCharacter(_currentCharacter);
    }

    yield return new WaitForEndOfFrame();

    while(LevelManager.LoadIndicator) {
      yield return new WaitForEndOfFrame();
    }

    // The camera is left as it is while on the character-select page.
    if(!CharacterSelectPage) {
      GameManager.Instance._camera.enabled = true;
    }

  }

  protected override void Init()
  {
    base.Init();
  }

  public void Start()
  {
    Debug.Log("---- " + PersistenceManager.Instance.Creature);
    Debug.Log("---- " + PersistenceManager.Instance.Creature);

    _currentCreature = PersistenceManager.Instance.Creature;
    _currentWorld = PersistenceManager.Instance.World;
    GameCharacter character = PersistenceManager.Instance.Character;

    // Creature and world are set first. The character is set last, and it finishes in the
    // coroutine over the following frames.
    SetCurrentCreature(_currentCreature);
    SetCurrentWorld(_currentWorld);
    SetCurrentCharacter(character);
  }
}
