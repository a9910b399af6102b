/*
 * Shows a bottom banner ad and an interstitial ad through the Google Mobile Ads API, controlled by
 * the static Data.AD_ViewRemove flag. AdMob_Set creates and loads both ads when the flag is 0, and
 * hides and destroys them when it is not. AdMob_Remove_ForFinish tears both down whatever the flag
 * says. InterstitialViewShow counts calls and tries to show the interstitial only on every seventh
 * one. EventAdClose reloads the ad after it closes, so the next show can succeed.
 */
using System;
using UnityEngine;

public class AdMob : MonoBehaviour
{
    public GoogleMobileAds.Api.BannerView adBannerView;
    public GoogleMobileAds.Api.InterstitialAd InterstitialView;
    /// <summary>
    /// Built only when AdMob_Set creates the banner, then reused for every banner and interstitial
    /// load.
    /// </summary>
    GoogleMobileAds.Api.AdRequest AdRequest;
    int InterstitialView_Count = 0;
    public void AdMob_RequestInterstitial()
    {
        // When the ad is not yet loaded, this call only starts a load and shows nothing; a later
        // call can show it.
        if (InterstitialView.IsLoaded())
        {
            InterstitialView.Show();
        }
        else
        {
            InterstitialView.LoadAd(AdRequest);
        }
    }
    public void InterstitialViewShow()
    {
        if (Data.AD_ViewRemove == 1)
        {
            return;
        }
        ++InterstitialView_Count;
        // Example: from 0, calls one to six only increment; the seventh reaches 7, resets to 0 and
        // requests the interstitial.
        if(InterstitialView_Count >=7)
        {
            InterstitialView_Count = 0;
            AdMob_RequestInterstitial();
        }
    }
    public void EventAdClose(object sender, System.EventArgs args)
    {
        InterstitialView.LoadAd(AdRequest);
    }
    //-----
    public void AdMob_Set()
    {
        if (Data.AD_ViewRemove == 0)
        {
            if (adBannerView == null)
            {
                var builder = new GoogleMobileAds.Api.AdRequest.Builder();
                AdRequest = builder.Build();
                adBannerView = new GoogleMobileAds.Api.BannerView("YOUR_BANNER_AD_UNIT_ID", GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.Bottom);
                adBannerView.LoadAd(AdRequest);
                adBannerView.Show();
            }
            if(InterstitialView == null)
            {
                InterstitialView = new GoogleMobileAds.Api.InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
                // The handler is attached only when the ad is newly created, so it is subscribed
                // once per instance.
                InterstitialView.OnAdClosed += EventAdClose;
                InterstitialView.LoadAd(AdRequest);
            }
        }
        else
        {
            if (adBannerView != null)
            {
                adBannerView.Hide();
                adBannerView.Destroy();
                adBannerView = null;
            }
            if (InterstitialView != null)
            {
                InterstitialView.Destroy();
                InterstitialView = null;
            }
        }
    }
    public void AdMob_Remove_ForFinish()
    {
        if (adBannerView != null)
        {
            adBannerView.Hide();
            adBannerView.Destroy();
            adBannerView = null;
        }
        if (InterstitialView != null)
        {
            InterstitialView.Destroy();
            InterstitialView = null;
        }
    }
}
