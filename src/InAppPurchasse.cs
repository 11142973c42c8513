using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

public class InAppPurchasse : MonoBehaviour {
    static private InAppPurchasse _instance = null;

    const float TIMEOUT = 10f;

    private InAppProductFactory _productFactory;
    private InAppTransactionFactory _transactionFactory;
    private InAppTransactionManager _transactionManager;

    [DllImport("__Internal")] public static extern void InitStore(string appleVerificationUrl);
    [DllImport("__Internal")] public static extern void KillStore();
    [DllImport("__Internal")] public static extern int CanMakePayments();

    [DllImport("__Internal")] public static extern void ReadProductInfo(string productKey);
    [DllImport("__Internal")] public static extern void ReadProductsInfo(string[] productsKey, int keyCount);
    [DllImport("__Internal")] public static extern int IsReadProductInfoRequestCompleted();
    [DllImport("__Internal")] public static extern void CloseReadProductInfo();

    [DllImport("__Internal")] public static extern void BuyOne(string productKey);
    [DllImport("__Internal")] public static extern void BuyMany(string productKey, int quantity);
    [DllImport("__Internal")] public static extern int IsTransactionCompleted();
    [DllImport("__Internal")] public static extern int IsTransactionSuccessful();
    [DllImport("__Internal")] public static extern void CloseTransaction();

    [DllImport("__Internal")] public static extern string GetErrorMsg();

    public static InAppPurchasse Instance { get { return _instance; } }

    private void Awake() {
        _instance = this;
        Init();
    }

    private void Init() {
#if UNITY_IPHONE
            _productFactory = new InAppProductFactory();
            _transactionFactory = new InAppTransactionFactory();
            _transactionManager = new InAppTransactionManager();

            InitStore("https://buy.itunes.apple.com/verifyReceipt");
#endif
    }

    public void ReadProduct(InAppProduct product, InAppPurchasseCallback callback) {
#if UNITY_IPHONE
            ReadProductInfo(product.productIdentifier);
            StartCoroutine(DoReadProduct(product, callback));
#endif
    }
    public void ReadProducts(Dictionary<string, InAppProduct> products, InAppPurchasseCallback callback) {
#if UNITY_IPHONE
            string[] productsKey = new string[products.Count];
            int i = 0;
            foreach(InAppProduct product in products.Values) {
                productsKey[i++] = product.productIdentifier;
            }

            ReadProductsInfo(productsKey, products.Count);
            StartCoroutine(DoReadProducts(products, callback));
#endif
    }

    public void BuyProduct(InAppProduct product, InAppPurchasseCallback callback) {
#if UNITY_IPHONE
            BuyOne(product.productIdentifier);
            StartCoroutine(DoBuyProduct(product, callback));
#endif
    }
    public void BuyProduct(InAppProduct product, InAppPurchasseCallback callback, int quantity) {
#if UNITY_IPHONE
            BuyMany(product.productIdentifier, quantity);
            StartCoroutine(DoBuyProduct(product, callback));
#endif
    }

    
    private IEnumerator DoReadProduct(InAppProduct product, InAppPurchasseCallback callback) {
        for(int i = 0; i < TIMEOUT && IsReadProductInfoRequestCompleted() == 0; i++) {
            yield return new WaitForSeconds(1);
        }

        if(IsReadProductInfoRequestCompleted() == 0) {
            if(callback != null) {
                callback.ReadProductRequestFailed("La connexion s'est terminée par un time out");
            }
        
            yield break;
        }

        for(int i = 0; i < InAppProductFactory.ProductListSize(); i++) {
            if(InAppProductFactory.ProductContentAt(i, (int)InAppProductFactory.ProductField.enumProductIdentifier) == product.productIdentifier) {
                product.localizedDescription = InAppProductFactory.ProductContentAt(i, (int)InAppProductFactory.ProductField.enumLocalizedDescription);
                product.localizedTitle = InAppProductFactory.ProductContentAt(i, (int)InAppProductFactory.ProductField.enumLocalizedTitle);
                product.price = InAppProductFactory.ProductContentAt(i, (int)InAppProductFactory.ProductField.enumPrice);
                product.priceLocale = InAppProductFactory.ProductContentAt(i, (int)InAppProductFactory.ProductField.enumPriceLocale);

                product.gotServerResponse = true;
            }
        }

        CloseReadProductInfo();
        if(callback != null) {
            callback.ReadProductRequestCompleted(product);
        }
    }

    private IEnumerator DoReadProducts(Dictionary<string, InAppProduct> products, InAppPurchasseCallback callback) {
        for(int i = 0; i < TIMEOUT && IsReadProductInfoRequestCompleted() == 0; i++) {
            yield return new WaitForSeconds(1);
        }

        if(IsReadProductInfoRequestCompleted() == 0) {
            if(callback != null) {
                callback.ReadProductRequestFailed("La connexion s'est terminée par un time out");
            }

            yield break;
        }

        foreach(InAppProduct product in products.Values) {
            for(int i = 0; i < InAppProductFactory.ProductListSize(); i++) {
                if(InAppProductFactory.ProductContentAt(i, (int)InAppProductFactory.ProductField.enumProductIdentifier) == product.productIdentifier) {
                    product.localizedDescription = InAppProductFactory.ProductContentAt(i, (int)InAppProductFactory.ProductField.enumLocalizedDescription);
                    product.localizedTitle = InAppProductFactory.ProductContentAt(i, (int)InAppProductFactory.ProductField.enumLocalizedTitle);
                    product.price = InAppProductFactory.ProductContentAt(i, (int)InAppProductFactory.ProductField.enumPrice);
                    product.priceLocale = InAppProductFactory.ProductContentAt(i, (int)InAppProductFactory.ProductField.enumPriceLocale);

                    product.gotServerResponse = true;

                    break;
                }
            }
        }
        

        CloseReadProductInfo();
        if(callback != null) {
            callback.ReadProductListRequestCompleted(products);
        }
    }

    private IEnumerator DoBuyProduct(InAppProduct product, InAppPurchasseCallback callback) {
        for(int i = 0; i < TIMEOUT && IsTransactionCompleted() == 0; i++) {
            yield return new WaitForSeconds(1);
        }

        if(IsTransactionCompleted() == 0) {
            if(callback != null) {
                callback.BuyProductRequestFailed("La connexion s'est terminée par un time out");
            }

            yield break;
        }

        if(IsTransactionSuccessful() != 0) {
            InAppTransaction transaction = new InAppTransaction();
            transaction.product = product;
            _transactionManager.Persist(transaction);

            if(callback != null) {
                callback.BuyProductRequestCompleted(transaction);
            }
        }
        else {
            if(callback != null) {
                callback.BuyProductRequestFailed(GetErrorMsg());
            }
        }

        CloseTransaction();
    }
}
