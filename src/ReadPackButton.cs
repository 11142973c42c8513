using UnityEngine;

/// <summary>
/// Button whose click has IAPShopManager read its inspector-set pack and remember this button.
/// </summary>
public class ReadPackButton : Button {
    public CoinPack pack;

    public ReadPackButton() { }

    override protected void Init() { }

    override public void OnClick() {
        IAPShopManager.Instance.ReadProduct(pack, this);
    }
}
