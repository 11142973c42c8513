/*
 * Singleton panel that shows the shop item picked by a shop button. Init finds its named children.
 * SetItem then fills in the name, descriptions and cost, swaps in a fresh copy of the item's icon,
 * and shows or hides the level, coin and buy and watch buttons according to the kind of item.
 */
using UnityEngine;

public class ShopItemPanel : Singleton<ShopItemPanel>
{
  private const float _panelOffset = -10.0f;
  private const float _animationTime = 0.3f;

  private ShopItemSetting _currentItem;
  private SpriteText _itemName;
  private SpriteText _currentLevelDescription;
  private SpriteText _nextLevelDescription;
  private SpriteText _level;
  private SpriteText _cost;
  private Renderer _coin;
  private Transform _itemIcon;
  private Transform _errorIcon;
  private Button _buyButton;
  private Button _watchButton;

  private bool _hidden;
  private bool _animating;

  public Vector3 IconPosition
  {
    // Moves the current icon copy, and does nothing until SetItem has made one.
    set
    {
      if (_itemIcon != null)
      {
        _itemIcon.position = value;
      }
    }
  }

  protected override void Init()
  {
    base.Init();

    _itemName = transform.Find("ItemName").GetComponent<SpriteText>();
    _currentLevelDescription = transform.Find("CurrentLevelDescription").GetComponent<SpriteText>();
    _nextLevelDescription = transform.Find("NextLevelDescription").GetComponent<SpriteText>();
    _level = transform.Find("Cost/Level").GetComponent<SpriteText>();
    _cost = transform.Find("Cost/Quantity").GetComponent<SpriteText>();
    _coin = transform.Find("Cost/Coin").GetComponent<Renderer>();
    _errorIcon = transform.Find("Error");
    _buyButton = transform.Find("BuyButton").GetComponent<Button>();
    _watchButton = transform.Find("WatchButton").GetComponent<Button>();
  }

  private void UpdateIcon(Transform icon)
  {
    if (_itemIcon != null)
    {
      // The previous icon copy is destroyed first, so at most one exists under the panel.
      Destroy(_itemIcon.gameObject);
    }
    _itemIcon = Instantiate(icon) as Transform;
    _itemIcon.parent = transform;
    // The copy sits one unit above the panel's origin at GameManager.Scale. Every renderer in it,
    // inactive ones included, is moved to layer 9, loses its shadows and is enabled.
    _itemIcon.localPosition = Vector3.up;
    _itemIcon.localRotation = Quaternion.identity;
    _itemIcon.localScale = GameManager.Scale;
    _itemIcon.gameObject.SetActive(true);
    Renderer[] renderers = _itemIcon.GetComponentsInChildren<Renderer>(true);
    for (int i = 0; i < renderers.Length; ++i)
    {
      Renderer r = renderers[i];
      r.gameObject.layer = 9;
      r.receiveShadows = false;
      r.castShadows = false;
      r.enabled = true;

      // Two shader names are swapped for Unlit/Transparent Colored. Each renderer's material
      // property returns its own material instance, so the prefab's shared materials keep their
      // shaders.
      if (r.material.shader.name == "Unlit/Transparent Silver")
      {
        r.material.shader = Shader.Find("Unlit/Transparent Colored");
      }
      if (r.material.shader.name == "Unlit/Transparent Colored Shadowless")
      {
        r.material.shader = Shader.Find("Unlit/Transparent Colored");
      }
    }
  }

  public void SetItem(ShopItemSetting item, Transform icon)
  {
    _currentItem = item;

    // The next-level line is hidden for owned items. The world and creature branches below hide it
    // in every case.
    if (_currentItem.IsUnlocked())
    {
      _nextLevelDescription.Hide(true);
    }
    else
    {
      _nextLevelDescription.Hide(false);
    }

    UpdateIcon(icon);
    _cost.Text = item.GetCost().ToString();

    // Power-ups show both buttons and hide the level and coin. When there is no next level, the
    // next-level line reads "Max already!".
    if (item is ShopItemPowerupSetting)
    {
      ShopItemPowerupSetting powerup = (ShopItemPowerupSetting)item;

      _watchButton.Hide(false);
      _buyButton.Hide(false);
      _level.Hide(true);
      _coin.Hide(true);

      _itemName.Text = powerup.GetNativeName();
      _currentLevelDescription.Text = powerup.GetLevelInfo(" ");
      _nextLevelDescription.Text = powerup.HasNextLevel() ? powerup.GetNextLevelInfo("            ") : "Max already!";

      _hidden = true;
    }
    else if (item is ShopItemWorldSetting)
    {
      ShopItemWorldSetting world = (ShopItemWorldSetting)item;

      _itemName.Text = world.GetNativeName();
      _currentLevelDescription.Text = world.GetNativeDescription();
      _level.Hide(true);
      _cost.Hide(false);
      _coin.Hide(false);
      _nextLevelDescription.Hide(true);

      // Buy shows only when CanBeUnlocked, meaning the item is not owned and is affordable. Watch
      // shows in every other case, so exactly one of the two buttons is visible.
      _buyButton.Hide(!world.CanBeUnlocked());
      _watchButton.Hide(world.CanBeUnlocked());

      _hidden = false;
    }
    else if (item is ShopItemCreatureSetting)
    {
      ShopItemCreatureSetting creature = (ShopItemCreatureSetting)item;

      _itemName.Text = creature.GetNativeName();
      _currentLevelDescription.Text = creature.GetNativeDescription();
      _level.Hide(true);
      _cost.Hide(false);
      _coin.Hide(false);
      _nextLevelDescription.Hide(true);

      _buyButton.Hide(!creature.CanBeUnlocked());
      _watchButton.Hide(creature.CanBeUnlocked());

      _hidden = false;
    }
    else
    {
      // Other setting kinds hide the level, cost, coin and buy button, but leave the texts and the
      // watch button as they were.
      _level.Hide(true);
      _cost.Hide(true);
      _coin.Hide(true);
      _buyButton.Hide(true);
    }
  }
}
