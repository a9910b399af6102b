/*
 * Sells one non-consumable product that removes ads, through Unity IAP. InitializePurchasing
 * registers the product. The store then calls back into OnInitialized and ProcessPurchase, and
 * both call AD_Remove when the product is owned or bought. AD_Remove sets the flag in Data,
 * refreshes ads and the camera view, and saves.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class Purchase_Menu : MonoBehaviour, IStoreListener
{
    public AdMob AdMob;
    public MainCamera MainCamera;
    public Data DataControl;
    public UI_Control UI_Control;
    //----------
    public PurchaseItem AD_NO_Item;
    public Text AD_NO_Item_TitleText;
    public Text CloudNoticeText;
    public List<PurchaseItem> PurchaseItemList = new List<PurchaseItem>();
    //----------
    const string AD_Remove_ProductId = "ad_remove";
    IStoreController StoreController;
    //----------
    public void InitializePurchasing()
    {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(AD_Remove_ProductId, ProductType.NonConsumable);
        UnityPurchasing.Initialize(this, builder);
    }
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        StoreController = controller;
        Product product = controller.products.WithID(AD_Remove_ProductId);
        // At startup, a receipt already held for the product restores ad removal without a new
        // purchase.
        if (product != null && product.hasReceipt)
        {
            AD_Remove();
        }
    }
    public void OnInitializeFailed(InitializationFailureReason error)
    {
    }
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        if (e.purchasedProduct.definition.id == AD_Remove_ProductId)
        {
            AD_Remove();
        }
        // Complete is returned for every product, so the store keeps no purchase pending.
        return PurchaseProcessingResult.Complete;
    }
    public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
    {
    }
    void AD_Remove()
    {
        Data.AD_ViewRemove = 1;
        AdMob.AdMob_Set();
        MainCamera.ViewSetting();
        DataControl.DataSaveCheckAndCommand();
    }
    //----------
    public void AD_NO_PurchaseBtn_OnClick()
    {
        UI_Control.Sound_Control.ButtonPushSound_Play();
        // Before initialization finishes, or after it fails, the button plays its sound and does
        // nothing else.
        if (StoreController != null)
        {
            StoreController.InitiatePurchase(AD_Remove_ProductId);
        }
    }
    public void PurchaseMenuActive()
    {
        gameObject.SetActive(true);
    }
    public void ColseBtn_OnClick()
    {
        gameObject.SetActive(false);
    }
    public bool ActiveStateGet()
    {
        return gameObject.activeSelf;
    }
}
