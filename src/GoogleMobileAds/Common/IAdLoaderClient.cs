/*
 * Platform-neutral ad loader contract. LoadAd sends the request, and the outcome comes back
 * through the events: either a failure or a loaded custom native template ad.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // AdLoaderClient is an abstract class that defines the interface the AdLoader
    // uses to send ad requests. Concrete subclasses implement the native calls
    // needed to communicate with C++ to send ad requests.
    //
    // This allows the AdLoader code that implements GMA classes to use the same
    // inteface without knowing the platform in use.
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
        // Loads an ad.
        void LoadAd(AdRequest request);
    }
}
