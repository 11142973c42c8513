/*
 * Base class for every shop entry. It stores English and French texts and a cost, answers
 * ownership through PersistenceManager using the key each subclass supplies with GetKey, and picks
 * texts by the current language.
 */
using UnityEngine;

public abstract partial class ShopItemSetting
{
  private string _englishName;
  private string _frenchName;
  private string _englishDescription;
  private string _frenchDescription;
  private int _cost;

  public abstract string GetKey();

  public ShopItemSetting(string englishName, string frenchName, string englishDescription, string frenchDescription, int cost)
  {
    _englishName = englishName;
    _frenchName = frenchName;
    _englishDescription = englishDescription;
    _frenchDescription = frenchDescription;
    _cost = cost;
  }

  public int GetCost()
  {
    return _cost;
  }

  /// <summary>
  /// A free item is owned from the start.
  /// </summary>
  public bool IsUnlocked()
  {
    return _cost == 0 || PersistenceManager.Instance.IsUnlocked(GetKey());
  }

  /// <summary>
  /// Not owned yet and affordable with the coins saved.
  /// </summary>
  public bool CanBeUnlocked()
  {
    // Compares the cost with the saved money. For example, a cost of 500 gives false with 499
    // coins and true with 500.
    return !IsUnlocked() && _cost <= PersistenceManager.Instance.Money;
  }

  public string GetNativeName()
  {
    // Any language other than French falls back to English.
    return LocalizationManager.Instance.CurrentLanguage == Language.french ? _frenchName : _englishName;
  }

  public string GetNativeDescription()
  {
    return LocalizationManager.Instance.CurrentLanguage == Language.french ? _frenchDescription : _englishDescription;
  }

  public void Unlock()
  {
    // Only records the unlock under the key. ShopManager.BuyItem takes the coins.
    PersistenceManager.Instance.Unlock(GetKey());
  }
}
