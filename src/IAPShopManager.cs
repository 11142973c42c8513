using UnityEngine;
using System.Collections.Generic;

public class IAPShopManager : Singleton<IAPShopManager>, InAppPurchasseCallback {

    private ReadPackButton _currentButton = null;
    private CoinPack _currentPack;

    public Transform LoadingIcon;
    public Button[] ReadButtons;
    public Button[] BuyButtons;
    public Button WatchButton;

    private InAppTransactionManager _transactionManager;
    private InAppPurchasse _purchaseManager;

    override protected void Init() {
        _purchaseManager = InAppPurchasse.Instance;
        _transactionManager = new InAppTransactionManager();
    }

    public void Start() {
    }

    public void ReadProduct(CoinPack pack, ReadPackButton button) {
        _currentButton = button;
        _currentPack = pack;
        Destroy(WatchButton.gameObject);
        Loading();
        _purchaseManager.ReadProduct(_currentPack.product, this);
    }

    public void BuyProduct() {
        if(_currentButton == null) {
            DisplayError(new ShopErrorSetting("Signal", -1, "Aucun type sélectionné"));
            return;
        }

        DisplayError(new ShopErrorSetting("Signal", 1, "En attente de paiement"));
        LoadingIcon.active = false;
        _purchaseManager.BuyProduct(_currentPack.product, this);
    }

    public void ReadProductRequestCompleted(InAppProduct product) {
    }

    public void ReadProductRequestFailed(string errorMsg) {
        DisplayError(new ShopErrorSetting("Signal", -1, "Connexion échouée"));
        InAppPurchasse.CloseReadProductInfo();
    }

    public void BuyProductRequestCompleted(InAppTransaction transaction) {
        DisplayError(new ShopErrorSetting("Coins", 1, "Ajout de " + _currentPack.description));
        AudioManager.Play("Pop");
        CoinManager.Instance.Earn(_currentPack.quantity);
        _currentPack = null;
        InAppPurchasse.CloseReadProductInfo();
    }

    public void BuyProductRequestFailed(string errorMsg) {
        DisplayError(new ShopErrorSetting("Signal", -1, "Paiement refusé"));
        InAppPurchasse.CloseTransaction();
    }

    public void DisplayError(ShopErrorSetting settings) {
    }

    public void ReadProductListRequestCompleted(Dictionary<string, InAppProduct> products) {
    }

    private void Loading() {
    }

    private void NotLoading() {
    }
}
