using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>
/// Checks the ad-removal flow against the stub billing and ad services. A purchase started from the
/// menu is declined and leaves the banner and the camera offset in place. A purchase completed
/// directly removes the banner and interstitial, gives the camera the full screen and survives a
/// reload. An interstitial appears on every seventh menu opening.
/// </summary>
public class AdTests : SceneTest
{
    [Fact]
    public void BuyingThroughTheMenuIsDeclinedAndTheAdsStay()
    {
        Load();
        Run("call UI_Control.Purchase_Menu_Open");
        Assert.Contains("store: ad_remove unpaid", Run("call Purchase_Menu.AD_NO_PurchaseBtn_OnClick"));
        Assert.Equal(0, Data.AD_ViewRemove);
        Assert.NotNull(Scene.Get<AdMob>().adBannerView);
        // The camera's viewport starts 150 pixels up the stub's 1920-pixel screen height, leaving
        // that strip to the banner.
        Assert.Equal(150f / 1920f, Camera.main.rect.y);
    }

    [Fact]
    public void ACompletedPurchaseRemovesBannerAndInterstitialsAndGivesTheCameraTheRoom()
    {
        Load();
        // ProcessPurchase is called directly because the stub store declines every purchase and
        // never reaches it.
        var result = Scene.Get<Purchase_Menu>().ProcessPurchase(new PurchaseEventArgs(new Product("ad_remove", ProductType.NonConsumable)));
        Assert.Equal(PurchaseProcessingResult.Complete, result);
        Assert.Equal(1, Data.AD_ViewRemove);
        Assert.Null(Scene.Get<AdMob>().adBannerView);
        Assert.Null(Scene.Get<AdMob>().InterstitialView);
        Assert.Equal(0f, Camera.main.rect.y);
        // Fourteen openings cover two full seven-opening cycles, so an interstitial would have
        // shown had it not been removed.
        for (int i = 0; i < 14; i++)
        {
            Assert.DoesNotContain("interstitial", Run("call UI_Control.MyFish_Menu_Open"));
        }
        Run("quit");
        // Reloading after quit checks that the removal flag and the missing banner persist.
        Load();
        Assert.Equal(1, Data.AD_ViewRemove);
        Assert.Null(Scene.Get<AdMob>().adBannerView);
    }

    [Fact]
    public void EverySeventhMenuOpeningShowsAnInterstitialThatLoadsAgain()
    {
        Load();
        Assert.NotNull(Scene.Get<AdMob>().adBannerView);
        for (int i = 0; i < 6; i++)
        {
            Assert.DoesNotContain("interstitial", Run("call UI_Control.MyFish_Menu_Open", "call UI_Control.MenuActiveCheckAndClose"));
        }
        Assert.Contains("interstitial shown", Run("call UI_Control.Laboratory_Menu_Open"));
        // After an interstitial is shown, a new one is loaded at once, so the next cycle can show
        // it again.
        Assert.True(Scene.Get<AdMob>().InterstitialView.IsLoaded());
        for (int i = 0; i < 6; i++)
        {
            Assert.DoesNotContain("interstitial", Run("call UI_Control.FishShop_Menu_Open"));
        }
        Assert.Contains("interstitial shown", Run("call UI_Control.FishShop_Menu_Open"));
    }
}
