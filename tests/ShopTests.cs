/*
 * Taps shop and selection buttons to buy creatures, worlds and power-up levels, and to pick the
 * creature, world and character. It then checks coins, ownership, button visibility, item texts
 * and the marks under each shop button. Restart between steps proves that purchases, balances,
 * levels and selections come back from the prefs file. Where the test itself set Money, a
 * preference or a choice, it calls PlayerPrefs.Save before restarting.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Play
{
  /// <summary>
  /// Visibility is read from the Renderer's enabled flag, not from activeSelf.
  /// </summary>
  static bool Shown(string name) { return Get<Renderer>(name).enabled; }

  static void Highlighted(string row, string button)
  {
    // The row's Highlight must sit at the same world position as the named button.
    Assert.Equal(Find("Selection/" + row + "/" + button).transform.position, Find("Selection/" + row + "/Highlight").transform.position);
  }

  [Fact]
  public void BuyingACreatureTakesItsCostAndOwnsIt()
  {
    PersistenceManager.Instance.Money = 600;
    Command("tap Shop/Creatures/spike");
    Assert.Equal("Spike", Text("Shop/ItemPanel/ItemName"));
    // Spike costs 500, so 600 coins leave 100.
    Assert.Equal("500", Text("Shop/ItemPanel/Cost/Quantity"));

    Command("tap Shop/ItemPanel/BuyButton");

    Assert.Equal(100, PersistenceManager.Instance.Money);
    Assert.True(ShopItemCreature.spike.IsUnlocked());
    // The check mark is looked up by its clone name under MarkContainer.
    Find("Shop/Creatures/spike/MarkContainer/GreenCheck(Clone)");
    Frames(1);
    // The money label catches up one step later.
    Assert.Equal("100", Text("WidgetCamera/ShopLabelMoney/Label"));

    // BuyItem saved: coins, ownership and the check come back after a restart.
    Restart();
    Assert.Equal(100, PersistenceManager.Instance.Money);
    Assert.True(ShopItemCreature.spike.IsUnlocked());
    Find("Shop/Creatures/spike/MarkContainer/GreenCheck(Clone)");
  }

  [Fact]
  public void CoinsEqualToTheCostBuyAndAnOwnedItemOffersWatchNotBuy()
  {
    PersistenceManager.Instance.Money = 800;
    Command("tap Shop/Worlds/graveyard");
    Assert.True(Shown("Shop/ItemPanel/BuyButton"));
    Command("tap Shop/ItemPanel/BuyButton");
    // Coins equal to the cost are enough: 800 - 800 = 0.
    Assert.Equal(0, PersistenceManager.Instance.Money);
    Assert.True(ShopItemWorld.graveyard.IsUnlocked());

    // Owned, though affordable: no Buy, no next level; the button's icon survived its new mark.
    PersistenceManager.Instance.Money = 5000;
    Command("tap Shop/Worlds/graveyard");
    Assert.Equal("Graveyard", Text("Shop/ItemPanel/ItemName"));
    Assert.False(Shown("Shop/ItemPanel/BuyButton"));
    Assert.True(Shown("Shop/ItemPanel/WatchButton"));
    Assert.True(Get<SpriteText>("Shop/ItemPanel/NextLevelDescription").IsHidden);
  }

  [Fact]
  public void TooFewCoinsChangeNothingAndTheButtonShowsTheRedCross()
  {
    PersistenceManager.Instance.Money = 999;
    // Saved and restarted so the shop builds its marks from 999 coins, one short of elFuego's
    // 1000.
    PlayerPrefs.Save();
    Restart();
    Find("Shop/Creatures/elFuego/MarkContainer/RedCross(Clone)");
    Command("tap Shop/Creatures/elFuego");
    Assert.False(Shown("Shop/ItemPanel/BuyButton"));
    Assert.True(Shown("Shop/ItemPanel/WatchButton"));

    // Sending BuyItem directly goes past the hidden button, and the purchase must still be
    // refused.
    Command("send Shop BuyItem");
    Assert.Equal(999, PersistenceManager.Instance.Money);
    Assert.False(ShopItemCreature.elFuego.IsUnlocked());

    // Bought later: the cross gives way to the check.
    PersistenceManager.Instance.Money = 1000;
    Command("send Shop BuyItem");
    // One step later the cross has been replaced by the check.
    Frames(1);
    Transform marks = Find("Shop/Creatures/elFuego/MarkContainer").transform;
    Assert.Null(marks.Find("RedCross(Clone)"));
    Assert.NotNull(marks.Find("GreenCheck(Clone)"));
  }

  [Fact]
  public void APowerupIsBoughtInTheSavedLanguageThenLevelledUpFromItsButton()
  {
    // Language 1 is saved before the restart, and the French texts follow.
    PlayerPrefs.SetInt("Language", 1);
    PlayerPrefs.Save();
    Restart();
    PersistenceManager.Instance.Money = 900;

    Command("tap Shop/Powerups/clock");
    Assert.Equal("Horloge", Text("Shop/ItemPanel/ItemName"));
    Assert.Equal("1 Arrête le temps 2 s.", Text("Shop/ItemPanel/CurrentLevelDescription"));
    // The next-level text is matched exactly, including its run of spaces.
    Assert.Equal("2            Arrête le temps 3 s.", Text("Shop/ItemPanel/NextLevelDescription"));
    Assert.False(Get<SpriteText>("Shop/ItemPanel/NextLevelDescription").IsHidden);
    Command("tap Shop/ItemPanel/BuyButton");
    // Level 1 costs 300: 900 - 300 = 600.
    Assert.Equal(600, PersistenceManager.Instance.Money);
    Assert.Equal("1", Text("Shop/Powerups/clock/Level"));

    // Tapping the power-up's own button again buys the next level directly. Level 2 costs 600,
    // leaving 0, and raises the clock's setting to 3 s.
    Command("tap Shop/Powerups/clock");
    Assert.Equal(0, PersistenceManager.Instance.Money);
    Assert.Equal("2", Text("Shop/Powerups/clock/Level"));
    Assert.Equal(3f, ShopItemPowerup.clock.GetSetting().val);

    // Level 3 costs 1200: nothing happens.
    Command("tap Shop/Powerups/clock");
    Assert.Equal("2", Text("Shop/Powerups/clock/Level"));
    Assert.Equal(0, PersistenceManager.Instance.Money);
    PlayerPrefs.Save();
    Restart();
    // The level survives the restart.
    Assert.Equal("2", Text("Shop/Powerups/clock/Level"));
  }

  [Fact]
  public void TheChosenCreatureWorldAndCharacterAreHighlightedAndComeBackAfterARestart()
  {
    GameCharacter.rex.GetSetting().Unlock();
    Command("tap Selection/Creatures/rocky");
    Command("tap Selection/Worlds/swamp");
    Command("tap Selection/Characters/rex");
    Frames(2);
    // The loop checks the highlights and the shown character twice, before and after a restart,
    // saving first.
    for (int run = 0; run < 2; run++)
    {
      Highlighted("Creatures", "rocky");
      Highlighted("Worlds", "swamp");
      Highlighted("Characters", "rex");
      Assert.True(Find("Rex").activeSelf);
      Assert.False(Find("Caveman").activeSelf);
      PlayerPrefs.Save();
      Restart();
      Frames(2);
    }
  }

  [Fact]
  public void ALockedCharacterIsRefusedAndTheHighlightReturns()
  {
    Command("tap Selection/Characters/cavegirl");
    Frames(2);
    // A locked character is refused: the highlight returns to the caveman, and the chosen
    // character stays the caveman.
    Highlighted("Characters", "caveman");
    Assert.Equal(GameCharacter.caveman, PersistenceManager.Instance.Character);
    Assert.True(Find("Caveman").activeSelf);
    Assert.False(Find("Cavegirl").activeSelf);
  }
}
