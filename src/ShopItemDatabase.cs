/*
 * Fills the static setting tables in GameSettings when the singleton initialises, so any code that
 * reads those tables must run after this Init. Each shop entry pairs an enum value with an English
 * and a French name and description and a coin cost. ShopItemSetting picks between the two
 * languages at runtime. A cost of 0 makes an item count as owned without any saved unlock.
 */
using UnityEngine;

public partial class ShopItemDatabase : Singleton<ShopItemDatabase>
{
  /// <summary>
  /// Fills the game's item tables: the shop's creatures, worlds, power-ups (one entry per level,
  /// val being the level's strength), characters and coin packs, and the level's actors.
  /// </summary>
  protected override void Init()
  {
    base.Init();

    // The first creature costs 0 and is owned from the start. The other creatures cost from 500 up
    // to 4000 coins.
    GameSettings.Shop_Creature_Settings = new ShopItemCreatureSetting[] {
      new ShopItemCreatureSetting(ShopItemCreature.pug, "Pug", "Carlin", "A small dog that flies far.", "Un petit chien qui vole loin.", 0),
      new ShopItemCreatureSetting(ShopItemCreature.spike, "Spike", "Spike", "Spiky, and proud of it.", "Piquant, et fier de l'être.", 500),
      new ShopItemCreatureSetting(ShopItemCreature.elFuego, "El Fuego", "El Fuego", "Hot from the volcano.", "Tout chaud sorti du volcan.", 1000),
      new ShopItemCreatureSetting(ShopItemCreature.rocky, "Rocky", "Rocky", "Hard as a rock.", "Dur comme la pierre.", 1500),
      new ShopItemCreatureSetting(ShopItemCreature.toro, "Toro", "Toro", "Charges at everything.", "Fonce sur tout.", 2500),
      new ShopItemCreatureSetting(ShopItemCreature.maki, "Maki", "Maki", "Rolls like a sushi.", "Roule comme un sushi.", 4000)
    };

    // The jungle world costs 0 and is owned from the start. The other worlds cost from 800 up to
    // 5000 coins.
    GameSettings.Shop_World_Settings = new ShopItemWorldSetting[] {
      new ShopItemWorldSetting(ShopItemWorld.jungle, "Jungle", "Jungle", "Where it all starts.", "Là où tout commence.", 0),
      new ShopItemWorldSetting(ShopItemWorld.graveyard, "Graveyard", "Cimetière", "Bones everywhere.", "Des os partout.", 800),
      new ShopItemWorldSetting(ShopItemWorld.swamp, "Swamp", "Marais", "Mind the water.", "Attention à l'eau.", 1600),
      new ShopItemWorldSetting(ShopItemWorld.volcano, "Volcano", "Volcan", "The ground is lava.", "Le sol est de la lave.", 3000),
      new ShopItemWorldSetting(ShopItemWorld.ice, "Ice", "Glace", "Slide all the way.", "Glisse jusqu'au bout.", 5000)
    };

    // Each power-up has three entries, for levels 1 to 3, and the level value grows with them. For
    // example, the clock gives 2, 3 and 4 seconds. Every level costs 300, 600 or 1200, and none is
    // free, so each power-up needs a saved unlock before it counts as owned.
    GameSettings.Shop_Powerup_Settings = new ShopItemPowerupSetting[] {
      new ShopItemPowerupSetting(ShopItemPowerup.clock, 1, 2, "Clock", "Horloge", "Stops time for 2 s.", "Arrête le temps 2 s.", 300),
      new ShopItemPowerupSetting(ShopItemPowerup.clock, 2, 3, "Clock", "Horloge", "Stops time for 3 s.", "Arrête le temps 3 s.", 600),
      new ShopItemPowerupSetting(ShopItemPowerup.clock, 3, 4, "Clock", "Horloge", "Stops time for 4 s.", "Arrête le temps 4 s.", 1200),
      new ShopItemPowerupSetting(ShopItemPowerup.bubble, 1, 5, "Bubble", "Bulle", "Floats for 5 s.", "Flotte 5 s.", 300),
      new ShopItemPowerupSetting(ShopItemPowerup.bubble, 2, 7, "Bubble", "Bulle", "Floats for 7 s.", "Flotte 7 s.", 600),
      new ShopItemPowerupSetting(ShopItemPowerup.bubble, 3, 10, "Bubble", "Bulle", "Floats for 10 s.", "Flotte 10 s.", 1200),
      new ShopItemPowerupSetting(ShopItemPowerup.pepper, 1, 3, "Pepper", "Piment", "Burns for 3 s.", "Brûle 3 s.", 300),
      new ShopItemPowerupSetting(ShopItemPowerup.pepper, 2, 4, "Pepper", "Piment", "Burns for 4 s.", "Brûle 4 s.", 600),
      new ShopItemPowerupSetting(ShopItemPowerup.pepper, 3, 5, "Pepper", "Piment", "Burns for 5 s.", "Brûle 5 s.", 1200),
      new ShopItemPowerupSetting(ShopItemPowerup.egg, 1, 6, "Egg", "Oeuf", "Refills a quarter of the ink.", "Remplit un quart de l'encre.", 300),
      new ShopItemPowerupSetting(ShopItemPowerup.egg, 2, 12, "Egg", "Oeuf", "Refills half of the ink.", "Remplit la moitié de l'encre.", 600),
      new ShopItemPowerupSetting(ShopItemPowerup.egg, 3, 24, "Egg", "Oeuf", "Refills all the ink.", "Remplit toute l'encre.", 1200),
      new ShopItemPowerupSetting(ShopItemPowerup.magnet, 1, 5, "Magnet", "Aimant", "Draws pebbles for 5 s.", "Attire les cailloux 5 s.", 300),
      new ShopItemPowerupSetting(ShopItemPowerup.magnet, 2, 7, "Magnet", "Aimant", "Draws pebbles for 7 s.", "Attire les cailloux 7 s.", 600),
      new ShopItemPowerupSetting(ShopItemPowerup.magnet, 3, 10, "Magnet", "Aimant", "Draws pebbles for 10 s.", "Attire les cailloux 10 s.", 1200)
    };

    // Characters follow the same cost rule: the caveman at 0 starts unlocked, while the other two
    // need 2000 and 5000 coins.
    GameSettings.Game_Character_Settings = new GameCharacterSetting[] {
      new GameCharacterSetting(GameCharacter.caveman, "Caveman", "Homme des cavernes", "Draws ink lines.", "Trace des lignes d'encre.", 0),
      new GameCharacterSetting(GameCharacter.cavegirl, "Cavegirl", "Femme des cavernes", "Kicks harder.", "Frappe plus fort.", 2000),
      new GameCharacterSetting(GameCharacter.rex, "Rex", "Rex", "A dinosaur of a kick.", "Un coup de dinosaure.", 5000)
    };

    // Coin packs carry, besides the English and French texts, a price label, a string key and the
    // number of coins granted. The free pack grants 100 coins.
    GameSettings.Shop_Purchasse_Coin_Settings = new ShopPurchasseCoinSetting[] {
      new ShopPurchasseCoinSetting(CoinPack.free, "Free coins", "Pièces gratuites", "100 coins", "100 pièces", "0,00 €", "coins.free", 100),
      new ShopPurchasseCoinSetting(CoinPack.purchasse1, "Bag of coins", "Sac de pièces", "1000 coins", "1000 pièces", "0,89 €", "coins.pack1", 1000),
      new ShopPurchasseCoinSetting(CoinPack.purchasse2, "Pile of coins", "Tas de pièces", "3000 coins", "3000 pièces", "1,79 €", "coins.pack2", 3000),
      new ShopPurchasseCoinSetting(CoinPack.purchasse3, "Chest of coins", "Coffre de pièces", "8000 coins", "8000 pièces", "3,59 €", "coins.pack3", 8000),
      new ShopPurchasseCoinSetting(CoinPack.purchasse4, "Cave of coins", "Grotte de pièces", "20000 coins", "20000 pièces", "7,99 €", "coins.pack4", 20000)
    };

    // Actor entries give the actor type and further numbers whose meaning ActorSetting defines.
    // The boolean is true only for the two birds and the cloud.
    GameSettings.Actor_Settings = new ActorSetting[] {
      new ActorSetting(ActorType.mushroom, 3, false, 0, 0, 10, 25, 0),
      new ActorSetting(ActorType.killerPlant, 2, false, 0, 0, 0, 0, 0),
      new ActorSetting(ActorType.viper, 2, false, 0, 0, 5, 10, 0),
      new ActorSetting(ActorType.breakableRock, 3, false, 0, 0, -5, 5, 0),
      new ActorSetting(ActorType.badbird, 2, true, 8, 20, 15, 5, 6),
      new ActorSetting(ActorType.fatbird, 1, true, 8, 20, 5, 15, 3),
      new ActorSetting(ActorType.cloud, 2, true, 15, 30, 0, 20, 0)
    };
  }
}
