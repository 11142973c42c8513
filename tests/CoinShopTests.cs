/*
 * Drives the coin shop with taps and frame steps. It checks the shop's message, icons, coin
 * balance and saved transaction keys in four cases: a refused purchase, a paid one, a buy with
 * nothing chosen, and a product read that never completes. The purchase tests read a pack and wait
 * for that read to finish before tapping Buy, so the order of taps matters.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using Xunit;

public class CoinShopTests : Play
{
  /// <summary>
  /// Native hook linked into the player process. The first test never calls it and its purchase is
  /// refused; the second calls it right before tapping Buy and is paid.
  /// </summary>
  [DllImport("__Internal")] static extern void StoreStandInPayNextPurchase();

  /// <summary>
  /// Checks the message text, and that the Signal and Coins icons are each active only when named;
  /// any other name expects both off.
  /// </summary>
  static void ShowsMessage(string text, string icon)
  {
    Assert.Equal(text, Text("CoinShop/Message"));
    Assert.Equal(icon == "Signal", Find("CoinShop/Icons/Signal").activeSelf);
    Assert.Equal(icon == "Coins", Find("CoinShop/Icons/Coins").activeSelf);
  }

  [Fact]
  public void BuyingAPackTheStoreRefusesKeepsTheCoins()
  {
    PersistenceManager.Instance.Money = 500;
    Command("tap CoinShop/Read_purchasse1");
    Assert.True(Find("CoinShop/LoadingIcon").activeSelf);
    Assert.Null(Program.TryFind("CoinShop/WatchButton"));
    Frames(60);
    Assert.False(Find("CoinShop/LoadingIcon").activeSelf);
    ShowsMessage("0,89 €", "Coins");

    Command("tap CoinShop/Buy_purchasse1");
    ShowsMessage("En attente de paiement", "Signal");
    Frames(60);
    ShowsMessage("Paiement refusé", "Signal");
    Assert.Equal(500, PersistenceManager.Instance.Money);
    Assert.False(PlayerPrefs.HasKey("InAppTransactionPurchassedProductIdentifier"));
  }

  [Fact]
  public void APaidPurchaseAddsThePackCoinsAndSavesTheTransaction()
  {
    PersistenceManager.Instance.Money = 500;
    Command("tap CoinShop/Read_purchasse2");
    Frames(60);
    StoreStandInPayNextPurchase();
    Command("tap CoinShop/Buy_purchasse2");
    Frames(60);

    ShowsMessage("Ajout de 3000 coins", "Coins");
    // 500 plus the pack's 3000 gives 3500.
    Assert.Equal(3500, PersistenceManager.Instance.Money);
    Assert.Empty(Engine.Errors);
    // The keys are read after a restart, so they must have reached the prefs file, not only
    // memory.
    Restart();
    Assert.Equal("coins.pack2", PlayerPrefs.GetString("InAppTransactionPurchassedProductIdentifier"));
    Assert.Equal("1", PlayerPrefs.GetString("InAppTransactionPaymentQuantity"));
    Assert.StartsWith("standin-", PlayerPrefs.GetString("InAppTransactionTransactionIdentifier"));
  }

  [Fact]
  public void BuyingWithNoPackOrAReadTheStoreNeverAnswersShowsTheError()
  {
    Command("tap CoinShop/Buy_free");
    ShowsMessage("Aucun type sélectionné", "Signal");

    // The store drops the read: it never completes, the read gives up after its 10 s.
    Command("tap CoinShop/Read_purchasse3");
    InAppPurchasse.CloseReadProductInfo();
    // 400 steps leave the read pending and 520 see it fail, which brackets its time limit.
    Frames(400);
    Assert.True(Find("CoinShop/LoadingIcon").activeSelf);
    Frames(120);
    Assert.False(Find("CoinShop/LoadingIcon").activeSelf);
    ShowsMessage("Connexion échouée", "Signal");
  }
}
