/*
 * Runs the coin shop screen. A ReadPackButton picks a pack and asks the store for its details, and
 * a later BuyProduct buys that same pack. The results come back through the InAppPurchasseCallback
 * methods, which show a message and icon, credit coins and close the native request.
 */
using UnityEngine;
using System.Collections.Generic;

public class IAPShopManager : Singleton<IAPShopManager>, InAppPurchasseCallback {

    private ReadPackButton _currentButton = null;
    private ShopPurchasseCoinSetting _currentPack;

    public Transform LoadingIcon;
    public Button[] ReadButtons;
    public Button[] BuyButtons;
    public Button WatchButton;

    private InAppTransactionManager _transactionManager;
    private InAppPurchasse _purchaseManager;

    override protected void Init() {
        // InAppPurchasse's Awake must already have run, or this stores null.
        _purchaseManager = InAppPurchasse.Instance;
        _transactionManager = new InAppTransactionManager();
    }

    public void Start() {
    }

    public void ReadProduct(CoinPack pack, ReadPackButton button) {
        _currentButton = button;
        // The CoinPack value indexes the settings array directly, so enum order must match the
        // array order.
        _currentPack = GameSettings.Shop_Purchasse_Coin_Settings[(int)pack];
        Destroy(WatchButton.gameObject);
        Loading();
        _purchaseManager.ReadProduct(_currentPack.product, this);
    }

    public void BuyProduct() {
        // _currentButton is set only by ReadProduct, so a buy needs a prior read.
        if(_currentButton == null) {
            DisplayError(new ShopErrorSetting("Signal", -1, "Aucun type sélectionné"));
            return;
        }

        DisplayError(new ShopErrorSetting("Signal", 1, "En attente de paiement"));
        LoadingIcon.active = false;
        // The outcome arrives later through BuyProductRequestCompleted or BuyProductRequestFailed,
        // including a failure after the 10-second timeout.
        _purchaseManager.BuyProduct(_currentPack.product, this);
    }

    public void ReadProductRequestCompleted(InAppProduct product) {
        NotLoading();
        // This shows the pack's configured price from GameSettings, not the price string the store
        // returned in product.
        DisplayError(new ShopErrorSetting("Coins", 1, _currentPack.price));
    }

    public void ReadProductRequestFailed(string errorMsg) {
        NotLoading();
        DisplayError(new ShopErrorSetting("Signal", -1, "Connexion échouée"));
        InAppPurchasse.CloseReadProductInfo();
    }

    public void BuyProductRequestCompleted(InAppTransaction transaction) {
        DisplayError(new ShopErrorSetting("Coins", 1, "Ajout de " + _currentPack.GetNativeDescription()));
        MenuSoundManager.Instance.PlayMenuSound(MenuSound.kaching);
        // The quantity is added to the persisted money before _currentPack is cleared, so a
        // further buy needs a new read first.
        PersistenceManager.Instance.Money += _currentPack.quantity;
        _currentPack = null;
        InAppPurchasse.CloseReadProductInfo();
    }

    public void BuyProductRequestFailed(string errorMsg) {
        // InAppPurchasse also calls CloseTransaction after this callback returns.
        DisplayError(new ShopErrorSetting("Signal", -1, "Paiement refusé"));
        InAppPurchasse.CloseTransaction();
    }

    /// <summary>
    /// Shows the message in the "Message" label and, of the "Icons", only the one it names.
    /// </summary>
    public void DisplayError(ShopErrorSetting settings) {
        transform.Find("Message").GetComponent<SpriteText>().Text = settings.message;
        foreach (Transform icon in transform.Find("Icons")) {
            icon.gameObject.SetActive(icon.name == settings.icon);
        }
    }

    public void ReadProductListRequestCompleted(Dictionary<string, InAppProduct> products) {
    }

    private void Loading() {
        LoadingIcon.active = true;
    }

    private void NotLoading() {
        LoadingIcon.active = false;
    }
}
