/*
 * Contract for one interstitial. Its comments describe creating it for an ad unit ID, loading an
 * ad, showing it and finally destroying it to release native objects. The five events report
 * loading, load failure, opening, closing and leaving the application.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // InterstitialClient is an abstract class that defines the interface the
    // GoogleMobileAds.Api.Interstitial classes uses to send ad requests, show, and destroy
    // interstitial ads. Concreted subclasses implement the native calls needed
    // to communicate with C++ for Android or Objective-C for iOS code to create,
    // delegate requests, show, and destroy interstitials.
    //
    // This allows the Interstitial class code implementing the GMA API, to
    // use the same inteface without knowing the platform in use.
    internal interface IInterstitialClient
    {
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;
        // Create an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Loads an ad.
        void LoadAd(AdRequest request);
        /// <summary>
        /// Reports whether an ad has loaded, so a caller can check it before calling
        /// ShowInterstitial.
        /// </summary>
        bool IsLoaded();
        void ShowInterstitial();
        // Destroys the interstital add and releases native peer objects.
        void DestroyInterstitial();
    }    
}
