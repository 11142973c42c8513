/*
 * Button whose click starts buying the pack IAPShopManager last read.
 */
using UnityEngine;

public class PurchasseButton : Button {
    public PurchasseButton() { }

    override protected void Init() { }

    override public void OnClick() {
        IAPShopManager.Instance.BuyProduct();
    }
}
